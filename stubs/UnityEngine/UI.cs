// A stand-in for Unity's UI: a Text holds its text and draws nothing.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
