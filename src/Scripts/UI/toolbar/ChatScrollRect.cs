/*
 * A ScrollRect subclass that adds nothing, giving chat its own component type.
 */
using UnityEngine.UI;

public class ChatScrollRect : ScrollRect {
}
