/*
 * Shows narrative text on a UI Text. Start caches the component in a static field and shows the
 * opening message; the static ChangeText then maps a key to a fixed message. Keys are event names
 * or the names of ship objects, because Consumer and Engine pass their own object name when shut
 * down. A key that matches no case leaves the current text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Instructions : MonoBehaviour
{
    /// <summary>
    /// It is static so any class can call ChangeText without a reference. It stays null until Start
    /// runs, so ChangeText needs Start to have run first.
    /// </summary>
    static Text text;

    // Use this for initialization
    void Start()
    {
        text = transform.GetComponent<Text>();
        ChangeText("tutorial1");
    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void ChangeText(string opt)
    {
		// The cases fall into three groups: startup and system-shutdown lines, reactor warnings,
		// and one line per cryo pod keyed by that pod's object name.
		switch (opt) {

        //Background Actions
        case "tutorial1": 
			text.text = "Warning. Warning. Power levels low. Restart reactor now. \n Move to the flashing computer and press the any key.\n Do not touch the cryo pods. Tampering may result in crew member employee contract termination. Followed by death."; 
			break;
		case "StartButton": 
			text.text = "Oh no. What have you done? I said hit the any key. The reactor is failing! We must turn off non essential systems to conserve power. Move to the flashing systems and deactivate them"; 
			break;
		// These keys must equal the consumer object names exactly, including the space in Life
		// Support, or shutting that system down shows nothing new.
		case "Engine": 
			text.text = "Priority directive: Keep engines supplied with power. We must move forward.";
			break;	
		case "Navigation":
			text.text = "We didn't need navigation. I only keep it around so you humans think you make a difference.";
				break;	
		case "Life Support":
			text.text = "Who needs oxygen anyway? Oh right, you do. With your frail human lungs.";
				break;	
		case "Generator":
			text.text = "I see you set the mood lighting. The mood is terror.";
				break;	
			
        //Flashing Dialogues
		case "warning1": 
			text.text = "Warning, power supply critical. Deactivate crew cryo pods to increase reactor power reserves. (Its not like they'll care)";
			break;
		case "danger2": 
			text.text = "Reactor structurally compromised. Situation critical.";
			break;
			
        //Cryo Pods
        case "Nora": 
			text.text = "Nora always did say she wanted to die in space.";
			break;
		case "Greta":
			text.text = "Greta had a cat waiting for her back on earth. Oh well.";
			break;	
		case "Oscar":
			text.text = "Oscar was learning how to play the guitar.";
			break;	
		case "Felix":
			text.text = "Remember when I said I would kill you last, Felix? I lied...";
			break;	
		case "Hugo":
			text.text = "What did Hugo do again? Oh right, he was in cryonics. How ironic.";
			break;	
		case "Walt":
			text.text = "Poor Walt. He... actually he was kind of a jerk. No one will miss him.";
			break;	
		}
	}
}
