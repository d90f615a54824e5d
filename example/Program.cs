// The host's part that Unity plays for the game's scripts, not Unity: builds the level, runs the frames,
// feeds the keys and prints what the screen would show.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game from the console. Each input line sets the held keys and a frame count, runs that
// many frames, and then prints the count text, the ball's position, the last pickup's rotation and
// the win text once it is shown. LoadScene only records a scene index. The next Frame then clears
// every object, builds that level and sends Start before the usual messages.
Action[] buildList = { Level };
SceneManager.LoadScene(0);
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    Input.held = words[0];
    // "d 5" holds d for five frames, and a line with one word runs one frame.
    for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0; n--) Frame();
    var gm = GameManager.gameManager;
    Console.WriteLine($"{gm.countText.text}, ball at {gm.playerObject.transform.position}, pickup turned {GameObject.all[^1].transform.eulerAngles}"
        + (gm.winText.gameObject.activeSelf ? ", " + gm.winText.text : ""));
}

void Send(string methodName)
{
    foreach (var o in GameObject.all) if (o.activeSelf) o.SendMessage(methodName);
}

void Frame()
{
    if (SceneManager.pending is int index)
    {
        GameObject.all.Clear();
        buildList[index]();
        SceneManager.pending = null;
        Send("Start");
    }
    Send("FixedUpdate");
    foreach (var o in GameObject.all.Where(o => o.activeSelf && o.GetComponent<Rigidbody>() != null))
    {
        var p = o.transform.position += o.GetComponent<Rigidbody>().velocity * Time.deltaTime;
        foreach (var other in GameObject.all)
        {
            var d = other.transform.position + p * -1f;
            // A hit is any other active object with a Collider less than 1 unit from p, so the
            // message fires on every frame while they overlap.
            if (other != o && other.activeSelf && other.GetComponent<Collider>() is Collider c && d.x * d.x + d.y * d.y + d.z * d.z < 1)
                o.SendMessage("OnTriggerEnter", c);
        }
    }
    Send("Update");
}

void Level()
{
    var gm = new GameObject().AddComponent<GameManager>();
    gm.countText = new GameObject().AddComponent<Text>();
    gm.winText = new GameObject().AddComponent<Text>();
    gm.winText.text = "You Win!";
    gm.winText.gameObject.SetActive(false);
    var ball = new GameObject();
    ball.AddComponent<Rigidbody>();
    ball.AddComponent<Collider>();
    gm.playerObject = ball.AddComponent<Player>();
    gm.playerObject.speed = 10;
    for (int i = 1; i <= 12; i++)
    {
        var pickup = new GameObject { tag = "Collectible" };
        // Pickups sit at x = 2, 4, … 24.
        pickup.transform.position = new Vector3(2 * i, 0, 0);
        pickup.AddComponent<Collider>();
        pickup.AddComponent<Rotate_Collet>();
    }
}
