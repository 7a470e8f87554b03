// Tine locul lui Unity: doar ce folosesc scripturile
namespace UnityEngine.UI;

public class Text : Component { public string text; }
