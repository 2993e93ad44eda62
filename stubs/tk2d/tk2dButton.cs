// Stand-in for 2D Toolkit's button: the scene sets its target and message names as the Inspector
// would. An enabled button sends messageName to the target when tapped (pressed and released); a
// hold button sends pressedMessageName on press and releasedMessageName on release. A disabled one
// does nothing, since the engine sends pointer messages to enabled behaviours only.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    public string pressedMessageName = "";
    public string releasedMessageName = "";

    void OnMouseDown()
    {
        if (pressedMessageName != "") targetObject.SendMessage(pressedMessageName);
    }

    void OnMouseUp()
    {
        if (releasedMessageName != "") targetObject.SendMessage(releasedMessageName);
        if (messageName != "") targetObject.SendMessage(messageName);
    }
}
