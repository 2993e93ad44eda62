// Stand-in for 2D Toolkit's button: the scene sets its target and message names as the Inspector
// would. An enabled button sends messageName to the target when tapped (pressed and released); a
// hold button sends pressedMessageName on press and releasedMessageName on release. A disabled one
// does nothing.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    public string pressedMessageName = "";
    public string releasedMessageName = "";

    void OnMouseDown()
    {
        if (enabled && pressedMessageName != "") targetObject.SendMessage(pressedMessageName);
    }

    void OnMouseUp()
    {
        if (!enabled) return;
        if (releasedMessageName != "") targetObject.SendMessage(releasedMessageName);
        if (messageName != "") targetObject.SendMessage(messageName);
    }
}
