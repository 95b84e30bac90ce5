// Stand-in for the engine's host program: it lays out the objects that the scripts look for, reads one command a
// line from standard input (README.md lists them) and runs frames on the stand-in engine in stubs/.
using System.Globalization;
using UnityEngine;

var added = new List<GameObject>();
string line;
while ((line = Console.ReadLine()) != null)
{
    // A loaded level ends the scene, and there are no scene files: the next line plays in a fresh copy of the layout.
    if (Camera.main == null)
    {
        added.Clear();
        Layout();
    }
    var words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    switch (words.FirstOrDefault())
    {
        case "add":
            var placed = new GameObject(words[1]);
            placed.AddComponent<AudioSource>();
            var script = placed.AddComponent(Type.GetType(words[1] + ", Game"));
            // The art is missing: each texture is a blank placeholder named after its field.
            foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Texture2D)))
            {
                field.SetValue(script, new Texture2D { name = field.Name });
            }
            added.Add(placed);
            continue;
        case "set":
            var target = GameObject.Find(words[1]).GetComponent(Type.GetType(words[1] + ", Game"));
            var setting = target.GetType().GetField(words[2]);
            setting.SetValue(target, Value(setting.FieldType, words[3]));
            continue;
        case "click":
            Input.ReleaseMouse(new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0));
            break;
        case "key":
            Input.HoldKey(Enum.Parse<KeyCode>(words[1]));
            break;
        case "enter":
            var collider = GameObject.Find(words[1]).GetComponent<Collider>();
            foreach (var receiver in added)
            {
                receiver.SendMessage("OnTriggerEnter", collider);
            }
            break;
    }
    Engine.Frame();
}

/// <summary>
/// A number, a string or a KeyCode by name, or for a component field that component of the object named text.
/// </summary>
static object Value(Type type, string text) =>
    type.IsEnum ? Enum.Parse(type, text)
    : typeof(Component).IsAssignableFrom(type) ? GameObject.Find(text).GetComponent(type)
    : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

/// <summary>
/// The camera at the origin looking along +z; Player1 to Player4, tagged Player, 10 units ahead at screen points
/// (100, 500) to (400, 500); the save point, tagged save, 10 units straight ahead of the camera.
/// </summary>
static void Layout()
{
    new GameObject("Camera").AddComponent<Camera>();
    for (var i = 1; i <= 4; i++)
    {
        Place(new GameObject("Player" + i) { tag = "Player" }, new Vector3(100 * i, 500, 10));
    }
    Place(new GameObject("SavePoint") { tag = "save" }, new Vector3(0, 0, 10));
}

static void Place(GameObject placed, Vector3 position)
{
    placed.transform.position = position;
    placed.AddComponent<Collider>().radius = 5;
}
