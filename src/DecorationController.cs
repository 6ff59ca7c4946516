/*
 * Places a decoration prop in the home once it is unlocked. Start moves an already unlocked prop
 * straight to its home transform. Otherwise, the first player collision unlocks it, shows a popup,
 * records the unlock in UserPrefs and saves. Both paths disable this component, hide the Sparkle
 * child and hide the matching silhouette through setProps.
 */
using UnityEngine;

/*
 * Description: Handles decoration within the home this includes showing the decorative props already purchased,
 * switching on the silhouettes of props not yet unlocked and setting the pop up game object for when the props are yet to 
 * be unlocked and collided against
 * Database:"decorationPropsUnlockArray"
 */
public class DecorationController : MonoBehaviour
{
    public Transform positionInHome;


    void Start()
    {
        // Unlock state is keyed by the GameObject's name, so the scene name must match the stored
        // key.
        if ((bool)UserPrefs.decorationPropsUnlockArray[name] == true)
        {
            transform.position = positionInHome.position;
            transform.rotation = positionInHome.rotation;
            GetComponent<DecorationController>().enabled = false;
            transform.FindChild("Sparkle").gameObject.SetActive(false);
            setProps();
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Checking enabled stops a later collision from repeating the unlock, because the
        // component is disabled once the prop is unlocked.
        if (other.gameObject.tag.Equals("Player") && GetComponent<DecorationController>().enabled)
        {
            Instantiate(Resources.Load("uGUIMenus/DecorateHomePopup"));
            transform.position = positionInHome.position;
            transform.rotation = positionInHome.rotation;
            UserPrefs.decorationPropsUnlockArray[name] = true;
            if(name.Equals("MermaidBed"))
            {
                Invoke("setSleepFunctionalty", 3f);
            }
            // Saving after the flag is set persists the unlock, so the next Start places the prop
            // directly.
            UserPrefs.Save();
            GetComponent<DecorationController>().enabled = false;
            transform.FindChild("Sparkle").gameObject.SetActive(false);
            setProps();
        }
    }

    /// <summary>
    /// Names other than the six listed here hide no silhouette.
    /// </summary>
    void setProps()
    {
        if (name.Equals("Mirror"))
        {
            GameObject.Find("MirrorSilhoutte").SetActive(false);
        }
        else if (name.Equals("piano"))
        {
            GameObject.Find("PianoSilhoutte").SetActive(false);
        }
        else if (name.Equals("linen_cabinet"))
        {
            GameObject.Find("LinenCabinetSilhoutte").SetActive(false);
        }
        else if (name.Equals("linen_cabinet1"))
        {
            GameObject.Find("LinenCabinetSilhoutte1").SetActive(false);
        }
        else if (name.Equals("Settee"))
        {
            GameObject.Find("SetteeSilhoutte").SetActive(false);
        }
        else if (name.Equals("MermaidBed"))
        {
            GameObject.Find("MermaidBedSilhoutte").SetActive(false);
        }
    }

    void setSleepFunctionalty() 
    {
    }
}
