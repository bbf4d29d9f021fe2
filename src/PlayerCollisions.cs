/*
 * Runs a fourteen-stage keypad sequence in a Unity scene. Start caches rooms, deur objects, panels
 * and menu objects by name and hides all but the first. Restart returns everything to that opening
 * state, and Luikopen hides the menu and shows the count of remaining locks. Each frame, Update
 * casts a short ray, and when it hits the object tagged deur plus the current level it swaps the
 * main camera for that level's keypad camera. TestCode takes each entered value, keeps the last
 * three digits in lockcode, and on the level's code shows the next room, starts a slide that
 * Update animates, and increments level. All state sits in static fields, so the static TestCode
 * and Luikopen work only after Start has filled them, and after the last code Update rolls a
 * scrolling credits text.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// The instance methods Start, Restart and Update run on this component, while TestCode and
/// Luikopen are static and reach the scene only through the static fields below. Every field a
/// method reads must therefore have been filled by Start or by an earlier TestCode step before that
/// method runs.
/// </summary>
[Serializable]
public class PlayerCollisions : MonoBehaviour
{
    /// <summary>
    /// The current stage runs from 1 upward. A value N from 1 to 14 selects which tagged object
    /// opens a keypad, which code TestCode accepts and where me is placed when the keypad closes.
    /// It reaches 15 after the fourteenth code. The HUD count is 15 minus this value, so it shows
    /// 14 at level 1.
    /// </summary>
    public static int level;

    /// <summary>
    /// Holds at most the last three characters entered on the keypad. It is kept as a string so
    /// that a leading zero survives, as the level 11 code "014" needs. TestCode empties it whenever
    /// the keypad closes.
    /// </summary>
    public static string lockcode;

    public static int savedlevel;

    /// <summary>
    /// Flipped by the m or ; key in Update. Because it is static and Restart never assigns it, a
    /// muted state carries over a restart.
    /// </summary>
    public static bool musicmuted;

    /// <summary>
    /// Filled by Physics.Raycast in Update on frames where the ray hits something. Only the tag of
    /// its collider's game object is read.
    /// </summary>
    public RaycastHit hit;

    /// <summary>
    /// cam1visible through cam14visible each mark that the keypad camera for that level is showing.
    /// Update sets one so that the ray, which keeps hitting the same object, does not reopen the
    /// keypad on every frame. TestCode's close step and Restart clear them.
    /// </summary>
    public static bool cam1visible;

    public static bool cam2visible;

    public static bool cam3visible;

    public static bool cam4visible;

    public static bool cam5visible;

    public static bool cam6visible;

    public static bool cam7visible;

    public static bool cam8visible;

    public static bool cam9visible;

    public static bool cam10visible;

    public static bool cam11visible;

    public static bool cam12visible;

    public static bool cam13visible;

    public static bool cam14visible;

    /// <summary>
    /// Looked up by name again each time a keypad opens and in Restart. It is disabled while a
    /// keypad camera renders and re-enabled when the keypad closes.
    /// </summary>
    public static GameObject cammain;

    /// <summary>
    /// camdeur1 through camdeur14 are found by name only when their keypad opens in Update.
    /// TestCode's close step for level N uses camdeurN, so Update must have opened keypad N before
    /// a value reaches TestCode at that level.
    /// </summary>
    public static GameObject camdeur1;

    public static GameObject camdeur2;

    public static GameObject camdeur3;

    public static GameObject camdeur4;

    public static GameObject camdeur5;

    public static GameObject camdeur6;

    public static GameObject camdeur7;

    public static GameObject camdeur8;

    public static GameObject camdeur9;

    public static GameObject camdeur10;

    public static GameObject camdeur11;

    public static GameObject camdeur12;

    public static GameObject camdeur13;

    public static GameObject camdeur14;

    /// <summary>
    /// deur1goup through deur14goup each request the slide of one deur and its panel. TestCode
    /// raises one when it accepts a code, Update clears it once the deur passes its limit, and
    /// Restart clears them all.
    /// </summary>
    public static bool deur1goup;

    public static bool deur2goup;

    public static bool deur3goup;

    public static bool deur4goup;

    public static bool deur5goup;

    public static bool deur6goup;

    public static bool deur7goup;

    public static bool deur8goup;

    public static bool deur9goup;

    public static bool deur10goup;

    public static bool deur11goup;

    public static bool deur12goup;

    public static bool deur13goup;

    public static bool deur14goup;

    /// <summary>
    /// The deurN objects are cached in Start while they are still active, because GameObject.Find
    /// does not return inactive objects. TestCode later reactivates them only through these
    /// references.
    /// </summary>
    public static GameObject deur1;

    /// <summary>
    /// Each deurlockN moves in step with deurN during its slide. deurlock1 is set in Start from
    /// "deur1paneel". The others are set in TestCode when the previous code is accepted and stay
    /// null until then, which is why Restart tests them before moving them.
    /// </summary>
    public static GameObject deurlock1;

    public static GameObject deur2;

    public static GameObject deurlock2;

    public static GameObject deur3;

    public static GameObject deurlock3;

    public static GameObject deur4;

    public static GameObject deurlock4;

    public static GameObject deur5;

    public static GameObject deurlock5;

    public static GameObject deur6;

    public static GameObject deurlock6;

    public static GameObject deur7;

    public static GameObject deurlock7;

    public static GameObject deur8;

    public static GameObject deurlock8;

    public static GameObject deur9;

    public static GameObject deurlock9;

    public static GameObject deur10;

    public static GameObject deurlock10;

    public static GameObject deur11;

    public static GameObject deurlock11;

    public static GameObject deur12;

    /// <summary>
    /// deur12bis is activated together with deur12 at level 11 and repositioned in TestCode and
    /// Restart, but no slide in Update moves it.
    /// </summary>
    public static GameObject deur12bis;

    public static GameObject deurlock12;

    public static GameObject deur13;

    public static GameObject deurlock13;

    public static GameObject deur14;

    public static GameObject deurlock14;

    /// <summary>
    /// Holds the object named "First Person Controller". TestCode and Restart write its position
    /// and rotation directly, and Start destroys it when the host check fails.
    /// </summary>
    public static GameObject me;

    /// <summary>
    /// room1obj through room16obj are cached in Start for the same reason as the deur objects.
    /// After the code for level N is accepted, rooms N+1 and N+2 are active and the others are off.
    /// The level 14 code turns on room15 and room16 together.
    /// </summary>
    public static GameObject room1obj;

    public static GameObject room2obj;

    public static GameObject room3obj;

    public static GameObject room4obj;

    public static GameObject room5obj;

    public static GameObject room6obj;

    public static GameObject room7obj;

    public static GameObject room8obj;

    public static GameObject room9obj;

    public static GameObject room10obj;

    public static GameObject room11obj;

    public static GameObject room12obj;

    public static GameObject room13obj;

    public static GameObject room14obj;

    public static GameObject room15obj;

    public static GameObject room16obj;

    /// <summary>
    /// While this is true, Update lowers the instruction text a little each frame until its y is no
    /// longer above 0.85. Opening a keypad sets it, and closing the keypad or Restart clears it.
    /// </summary>
    public static bool showkeyinstructies;

    /// <summary>
    /// Set once, when the ending begins. While it is set, the credits text scrolls and the music
    /// key does nothing. Restart clears it so that the ending can fire again in a later session.
    /// </summary>
    public static bool eindlevel;

    /// <summary>
    /// Set by Luikopen and cleared by Restart.
    /// </summary>
    public static bool fadeuit;

    /// <summary>
    /// menuschermobj, menustartbuttonobj and kokerluikobj are cached here so that Restart can
    /// reactivate them after Luikopen has deactivated them. A GameObject.Find call made at that
    /// point would not see them.
    /// </summary>
    public static GameObject menuschermobj;

    public static GameObject menustartbuttonobj;

    public static GameObject kokerluikobj;

    /// <summary>
    /// Runs once before the first Update and fills the static references that Restart, Luikopen,
    /// TestCode and Update depend on. It also blanks the HUD, hides every room and deur except the
    /// first, and checks the host of the page the player runs in.
    /// </summary>
    public virtual void Start()
    {
        // The saved level is only read and logged here. The static level is not loaded from it, so
        // play always begins at the level the static field holds.
        int storedlevel = PlayerPrefs.GetInt("lvlnbr");
        Debug.Log(RuntimeServices.op_Addition("lvl:", storedlevel));
        // These HUD lines stay empty until Luikopen fills them.
        GameObject.Find("levelnbr").guiText.text = string.Empty;
        GameObject.Find("quittxt").guiText.text = string.Empty;
        GameObject.Find("musictxt").guiText.text = string.Empty;
        // The two keys named in this text are the values 10 and 11 that TestCode treats as a close
        // request.
        GameObject.Find("instrtxt").guiText.text = "click the correct 3-digit code to open\nor click * or # to return to the room";
        // GUIText positions are in viewport units from 0 to 1, so y 1.2 places the text above the
        // top edge. Update slides it down into view when a keypad opens.
        float instrpos = 1.2f;
        Vector3 instrvect = GameObject.Find("instrtxt").guiText.transform.position;
        instrvect.y = instrpos;
        GameObject.Find("instrtxt").guiText.transform.position = instrvect;
        // Every room is looked up while it is still active. The deactivation below would otherwise
        // leave no way to find these rooms again.
        room1obj = GameObject.Find("room1");
        room2obj = GameObject.Find("room2");
        room3obj = GameObject.Find("room3");
        room4obj = GameObject.Find("room4");
        room5obj = GameObject.Find("room5");
        room6obj = GameObject.Find("room6");
        room7obj = GameObject.Find("room7");
        room8obj = GameObject.Find("room8");
        room9obj = GameObject.Find("room9");
        room10obj = GameObject.Find("room10");
        room11obj = GameObject.Find("room11");
        room12obj = GameObject.Find("room12");
        room13obj = GameObject.Find("room13");
        room14obj = GameObject.Find("room14");
        room15obj = GameObject.Find("room15");
        room16obj = GameObject.Find("room16");
        // Only room1 stays visible at the start.
        room2obj.gameObject.SetActiveRecursively(false);
        room3obj.gameObject.SetActiveRecursively(false);
        room4obj.gameObject.SetActiveRecursively(false);
        room5obj.gameObject.SetActiveRecursively(false);
        room6obj.gameObject.SetActiveRecursively(false);
        room7obj.gameObject.SetActiveRecursively(false);
        room8obj.gameObject.SetActiveRecursively(false);
        room9obj.gameObject.SetActiveRecursively(false);
        room10obj.gameObject.SetActiveRecursively(false);
        room11obj.gameObject.SetActiveRecursively(false);
        room12obj.gameObject.SetActiveRecursively(false);
        room13obj.gameObject.SetActiveRecursively(false);
        room14obj.gameObject.SetActiveRecursively(false);
        room15obj.gameObject.SetActiveRecursively(false);
        room16obj.gameObject.SetActiveRecursively(false);
        // All twelve keypad textures, lock0 through lock11, stay hidden until Update opens a
        // keypad.
        GameObject.Find("lock1").guiTexture.enabled = false;
        GameObject.Find("lock2").guiTexture.enabled = false;
        GameObject.Find("lock3").guiTexture.enabled = false;
        GameObject.Find("lock4").guiTexture.enabled = false;
        GameObject.Find("lock5").guiTexture.enabled = false;
        GameObject.Find("lock6").guiTexture.enabled = false;
        GameObject.Find("lock7").guiTexture.enabled = false;
        GameObject.Find("lock8").guiTexture.enabled = false;
        GameObject.Find("lock9").guiTexture.enabled = false;
        GameObject.Find("lock0").guiTexture.enabled = false;
        GameObject.Find("lock10").guiTexture.enabled = false;
        GameObject.Find("lock11").guiTexture.enabled = false;
        // Like the rooms, every deur is found before any of them is deactivated.
        deur1 = GameObject.Find("deur1");
        deur2 = GameObject.Find("deur2");
        deur3 = GameObject.Find("deur3");
        deur4 = GameObject.Find("deur4");
        deur5 = GameObject.Find("deur5");
        deur6 = GameObject.Find("deur6");
        deur7 = GameObject.Find("deur7");
        deur8 = GameObject.Find("deur8");
        deur9 = GameObject.Find("deur9");
        deur10 = GameObject.Find("deur10");
        deur11 = GameObject.Find("deur11");
        deur12 = GameObject.Find("deur12");
        deur12bis = GameObject.Find("deur12bis");
        deur13 = GameObject.Find("deur13");
        deur14 = GameObject.Find("deur14");
        // deur1 is the only deur left active at the start.
        deur2.gameObject.SetActiveRecursively(false);
        deur3.gameObject.SetActiveRecursively(false);
        deur4.gameObject.SetActiveRecursively(false);
        deur5.gameObject.SetActiveRecursively(false);
        deur6.gameObject.SetActiveRecursively(false);
        deur7.gameObject.SetActiveRecursively(false);
        deur8.gameObject.SetActiveRecursively(false);
        deur9.gameObject.SetActiveRecursively(false);
        deur10.gameObject.SetActiveRecursively(false);
        deur11.gameObject.SetActiveRecursively(false);
        deur12.gameObject.SetActiveRecursively(false);
        deur12bis.gameObject.SetActiveRecursively(false);
        deur13.gameObject.SetActiveRecursively(false);
        deur14.gameObject.SetActiveRecursively(false);
        // Only the first panel is resolved here. The rest are looked up in TestCode once their
        // deur has been activated.
        deurlock1 = GameObject.Find("deur1paneel");
        me = GameObject.Find("First Person Controller");
        var sUrl = (string)null;
        sUrl = Application.absoluteURL;
        var strDomain = (string)null;
        strDomain = "puzzlemaker.example";
        sUrl = sUrl.Substring(sUrl.IndexOf("://") + 3);
        sUrl = sUrl.Substring(0, sUrl.IndexOf("/"));
        // IndexOf returns -1 when strDomain does not occur in the host. On such a host, me and
        // room1obj are destroyed, and nothing that follows recreates them.
        if (sUrl.IndexOf(strDomain) <= -1)
        {
            UnityEngine.Object.Destroy(me);
            UnityEngine.Object.Destroy(room1obj);
        }
        // The menu objects are cached while they are active, for the same reason as the rooms.
        menuschermobj = GameObject.Find("menuscherm");
        menustartbuttonobj = GameObject.Find("menustartbutton");
        kokerluikobj = GameObject.Find("kokerluik");
    }

    /// <summary>
    /// Puts the scene back into its opening state without reloading it. It hides the keypad,
    /// returns every deur and panel to its rest coordinate, clears the flags, sets level to 1,
    /// places me at its starting pose, and shows the menu again. It uses references cached by Start
    /// and by earlier TestCode steps.
    /// </summary>
    public virtual void Restart()
    {
        // As in Start, the stored level is only logged and does not change level.
        int storedlevel = PlayerPrefs.GetInt("lvlnbr");
        Debug.Log(RuntimeServices.op_Addition("lvl:", storedlevel));
        // This stops any instruction slide that is still running before the text is lifted back
        // above the screen.
        showkeyinstructies = false;
        GameObject.Find("lock1").guiTexture.enabled = false;
        GameObject.Find("lock2").guiTexture.enabled = false;
        GameObject.Find("lock3").guiTexture.enabled = false;
        GameObject.Find("lock4").guiTexture.enabled = false;
        GameObject.Find("lock5").guiTexture.enabled = false;
        GameObject.Find("lock6").guiTexture.enabled = false;
        GameObject.Find("lock7").guiTexture.enabled = false;
        GameObject.Find("lock8").guiTexture.enabled = false;
        GameObject.Find("lock9").guiTexture.enabled = false;
        GameObject.Find("lock0").guiTexture.enabled = false;
        GameObject.Find("lock10").guiTexture.enabled = false;
        GameObject.Find("lock11").guiTexture.enabled = false;
        // The instruction text goes back to y 1.2, which is its hidden starting height.
        float instrpos = 1.2f;
        Vector3 instrvect = GameObject.Find("instrtxt").guiText.transform.position;
        instrvect.y = instrpos;
        GameObject.Find("instrtxt").guiText.transform.position = instrvect;
        // All keypad markers are cleared so that the first keypad can open again.
        cam1visible = false;
        cam2visible = false;
        cam3visible = false;
        cam4visible = false;
        cam5visible = false;
        cam6visible = false;
        cam7visible = false;
        cam8visible = false;
        cam9visible = false;
        cam10visible = false;
        cam11visible = false;
        cam12visible = false;
        cam13visible = false;
        cam14visible = false;
        // The main camera is turned back on. The camdeur cameras are not touched here.
        cammain = GameObject.Find("Main Camera");
        cammain.camera.enabled = true;
        // deur1 and deurlock1 were both resolved in Start, so they are moved without a null test.
        // The deur1 through deur13 rest values in this method equal the ones TestCode snaps each
        // deur back to, and deur14's value equals the one the ending uses.
        float d1posi = -5.5f;
        Vector3 rd1v = deur1.transform.position;
        rd1v.x = d1posi;
        deur1.transform.position = rd1v;
        float lk1posi = -5.5f;
        Vector3 lk1v = deurlock1.transform.position;
        lk1v.x = lk1posi;
        deurlock1.transform.position = lk1v;
        // Unity's bool conversion is false for a null or destroyed object. A panel that was never
        // looked up in this session is therefore skipped instead of dereferenced.
        if ((bool)deur2)
        {
            float d2posi = 18.5f;
            Vector3 rd2v = deur2.transform.position;
            rd2v.z = d2posi;
            deur2.transform.position = rd2v;
        }
        if ((bool)deurlock2)
        {
            float lk2posi = 18.5f;
            Vector3 lk2v = deurlock2.transform.position;
            lk2v.z = lk2posi;
            deurlock2.transform.position = lk2v;
        }
        // Some rest coordinates are held in int locals. They widen to float when assigned to the
        // vector component, so -21 becomes -21.0.
        if ((bool)deur3)
        {
            int d3posi = -21;
            Vector3 rd3v = deur3.transform.position;
            rd3v.z = d3posi;
            deur3.transform.position = rd3v;
        }
        if ((bool)deurlock3)
        {
            int lk3posi = -21;
            Vector3 lk3v = deurlock3.transform.position;
            lk3v.z = lk3posi;
            deurlock3.transform.position = lk3v;
        }
        if ((bool)deur4)
        {
            float d4posi = -29.5f;
            Vector3 rd4v = deur4.transform.position;
            rd4v.z = d4posi;
            deur4.transform.position = rd4v;
        }
        if ((bool)deurlock4)
        {
            float lk4posi = -29.5f;
            Vector3 lk4v = deurlock4.transform.position;
            lk4v.z = lk4posi;
            deurlock4.transform.position = lk4v;
        }
        if ((bool)deur5)
        {
            int d5posi = -76;
            Vector3 rd5v = deur5.transform.position;
            rd5v.z = d5posi;
            deur5.transform.position = rd5v;
        }
        if ((bool)deurlock5)
        {
            int lk5posi = -76;
            Vector3 lk5v = deurlock5.transform.position;
            lk5v.z = lk5posi;
            deurlock5.transform.position = lk5v;
        }
        if ((bool)deur6)
        {
            int d6posi = -76;
            Vector3 rd6v = deur6.transform.position;
            rd6v.z = d6posi;
            deur6.transform.position = rd6v;
        }
        if ((bool)deurlock6)
        {
            int lk6posi = -76;
            Vector3 lk6v = deurlock6.transform.position;
            lk6v.z = lk6posi;
            deurlock6.transform.position = lk6v;
        }
        if ((bool)deur7)
        {
            int d7posi = -70;
            Vector3 rd7v = deur7.transform.position;
            rd7v.z = d7posi;
            deur7.transform.position = rd7v;
        }
        if ((bool)deurlock7)
        {
            int lk7posi = -70;
            Vector3 lk7v = deurlock7.transform.position;
            lk7v.z = lk7posi;
            deurlock7.transform.position = lk7v;
        }
        if ((bool)deur8)
        {
            int d8posi = -70;
            Vector3 rd8v = deur8.transform.position;
            rd8v.z = d8posi;
            deur8.transform.position = rd8v;
        }
        if ((bool)deurlock8)
        {
            int lk8posi = -70;
            Vector3 lk8v = deurlock8.transform.position;
            lk8v.z = lk8posi;
            deurlock8.transform.position = lk8v;
        }
        if ((bool)deur9)
        {
            int d9posi = -70;
            Vector3 rd9v = deur9.transform.position;
            rd9v.z = d9posi;
            deur9.transform.position = rd9v;
        }
        if ((bool)deurlock9)
        {
            int lk9posi = -70;
            Vector3 lk9v = deurlock9.transform.position;
            lk9v.z = lk9posi;
            deurlock9.transform.position = lk9v;
        }
        if ((bool)deur10)
        {
            int d10posi = -78;
            Vector3 rd10v = deur10.transform.position;
            rd10v.z = d10posi;
            deur10.transform.position = rd10v;
        }
        if ((bool)deurlock10)
        {
            int lk10posi = -78;
            Vector3 lk10v = deurlock10.transform.position;
            lk10v.z = lk10posi;
            deurlock10.transform.position = lk10v;
        }
        if ((bool)deur11)
        {
            int d11posi = 60;
            Vector3 rd11v = deur11.transform.position;
            rd11v.z = d11posi;
            deur11.transform.position = rd11v;
        }
        if ((bool)deurlock11)
        {
            int lk11posi = 60;
            Vector3 lk11v = deurlock11.transform.position;
            lk11v.z = lk11posi;
            deurlock11.transform.position = lk11v;
        }
        if ((bool)deur12)
        {
            int d12posi = 60;
            Vector3 rd12v = deur12.transform.position;
            rd12v.z = d12posi;
            deur12.transform.position = rd12v;
        }
        // deur12bis goes back to z 65 here.
        if ((bool)deur12bis)
        {
            int d12binsposi = 65;
            Vector3 rd12binsv = deur12bis.transform.position;
            rd12binsv.z = d12binsposi;
            deur12bis.transform.position = rd12binsv;
        }
        if ((bool)deurlock12)
        {
            int lk12posi = 60;
            Vector3 lk12v = deurlock12.transform.position;
            lk12v.z = lk12posi;
            deurlock12.transform.position = lk12v;
        }
        if ((bool)deur13)
        {
            int d13posi = 40;
            Vector3 rd13v = deur13.transform.position;
            rd13v.z = d13posi;
            deur13.transform.position = rd13v;
        }
        if ((bool)deurlock13)
        {
            int lk13posi = 40;
            Vector3 lk13v = deurlock13.transform.position;
            lk13v.z = lk13posi;
            deurlock13.transform.position = lk13v;
        }
        if ((bool)deur14)
        {
            int d14posi = 68;
            Vector3 rd14v = deur14.transform.position;
            rd14v.z = d14posi;
            deur14.transform.position = rd14v;
        }
        if ((bool)deurlock14)
        {
            int lk14posi = 68;
            Vector3 lk14v = deurlock14.transform.position;
            lk14v.z = lk14posi;
            deurlock14.transform.position = lk14v;
        }
        // Clearing every goup flag stops any slide that was still under way.
        deur1goup = false;
        deur2goup = false;
        deur3goup = false;
        deur4goup = false;
        deur5goup = false;
        deur6goup = false;
        deur7goup = false;
        deur8goup = false;
        deur9goup = false;
        deur10goup = false;
        deur11goup = false;
        deur12goup = false;
        deur13goup = false;
        deur14goup = false;
        // PlayerPrefs is not written here, so the stored lvlnbr keeps the last value that TestCode
        // saved.
        level = 1;
        fadeuit = false;
        eindlevel = false;
        // The position is set one axis at a time, which gives me the starting point (12.5, 14, 6).
        float px = 12.5f;
        Vector3 vectx = me.transform.position;
        vectx.x = px;
        me.transform.position = vectx;
        int py = 14;
        Vector3 vecty = me.transform.position;
        vecty.y = py;
        me.transform.position = vecty;
        int pz = 6;
        Vector3 vectz = me.transform.position;
        vectz.z = pz;
        me.transform.position = vectz;
        // The facing is reset to a yaw of -90 degrees with no pitch or roll.
        Vector3 eulerRotation = new Vector3(0, -90, 0);
        Quaternion q = me.transform.rotation;
        q.eulerAngles = eulerRotation;
        me.transform.rotation = q;
        // Room and deur visibility are reset to the same layout Start leaves: room1 and deur1 on,
        // everything else off.
        room1obj.gameObject.SetActiveRecursively(true);
        room2obj.gameObject.SetActiveRecursively(false);
        room3obj.gameObject.SetActiveRecursively(false);
        room4obj.gameObject.SetActiveRecursively(false);
        room5obj.gameObject.SetActiveRecursively(false);
        room6obj.gameObject.SetActiveRecursively(false);
        room7obj.gameObject.SetActiveRecursively(false);
        room8obj.gameObject.SetActiveRecursively(false);
        room9obj.gameObject.SetActiveRecursively(false);
        room10obj.gameObject.SetActiveRecursively(false);
        room11obj.gameObject.SetActiveRecursively(false);
        room12obj.gameObject.SetActiveRecursively(false);
        room13obj.gameObject.SetActiveRecursively(false);
        room14obj.gameObject.SetActiveRecursively(false);
        room15obj.gameObject.SetActiveRecursively(false);
        room16obj.gameObject.SetActiveRecursively(false);
        deur1.gameObject.SetActiveRecursively(true);
        deur2.gameObject.SetActiveRecursively(false);
        deur3.gameObject.SetActiveRecursively(false);
        deur4.gameObject.SetActiveRecursively(false);
        deur5.gameObject.SetActiveRecursively(false);
        deur6.gameObject.SetActiveRecursively(false);
        deur7.gameObject.SetActiveRecursively(false);
        deur8.gameObject.SetActiveRecursively(false);
        deur9.gameObject.SetActiveRecursively(false);
        deur10.gameObject.SetActiveRecursively(false);
        deur11.gameObject.SetActiveRecursively(false);
        deur12.gameObject.SetActiveRecursively(false);
        deur12bis.gameObject.SetActiveRecursively(false);
        deur13.gameObject.SetActiveRecursively(false);
        deur14.gameObject.SetActiveRecursively(false);
        // The objects hidden by Luikopen return through their cached references.
        menuschermobj.SetActiveRecursively(true);
        menustartbuttonobj.SetActiveRecursively(true);
        kokerluikobj.SetActiveRecursively(true);
        // Clears the HUD text and the credits text, and brings back the level bar that the ending
        // hid.
        GameObject.Find("levelnbr").guiText.text = string.Empty;
        GameObject.Find("quittxt").guiText.text = string.Empty;
        GameObject.Find("musictxt").guiText.text = string.Empty;
        GameObject.Find("eindtekst").guiText.text = string.Empty;
        GameObject.Find("levelbar").guiTexture.enabled = true;
    }

    /// <summary>
    /// A static method that moves the game from the menu into play. It sets fadeuit, hides
    /// kokerluik and the two menu objects, shows how many locks remain along with a music hint, and
    /// hides the cursor. It relies on Start having cached the menu objects.
    /// </summary>
    public static void Luikopen()
    {
        fadeuit = true;
        // kokerluik is found by name here, so it must be active when this runs. Restart
        // reactivates it through kokerluikobj.
        GameObject.Find("kokerluik").SetActiveRecursively(false);
        menuschermobj.SetActiveRecursively(false);
        menustartbuttonobj.SetActiveRecursively(false);
        // The count of remaining locks is 15 minus level, written directly before the word with no
        // space. At level 1 the text reads 14locks.
        GameObject.Find("levelnbr").guiText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, 15 - level), "locks");
        GameObject.Find("quittxt").guiText.text = string.Empty;
        GameObject.Find("musictxt").guiText.text = "(to toggle music press m)";
        // The cursor is hidden for walking. Update shows it again whenever a keypad opens, and
        // TestCode hides it when the keypad closes.
        Screen.showCursor = false;
    }

    /// <summary>
    /// Runs every frame in a fixed order: it scrolls the credits, handles the music key, starts the
    /// ending once, opens at most one keypad from the raycast, slides the instruction text, and
    /// advances at most one deur slide.
    /// </summary>
    public virtual void Update()
    {
        // These locals are declared here because both the keypad-opening block and the
        // instruction-slide block below use them.
        Vector3 instrvect;
        float instrpos;
        // During the ending, the credits text rises 0.05 viewport units per second. Once its y
        // passes 10 it jumps back to 0 and climbs again, and a full climb from 0 to 10 takes 200
        // seconds.
        if (eindlevel)
        {
            float txtpos = GameObject.Find("eindtekst").guiText.transform.position.y + 0.05f * Time.deltaTime;
            Vector3 txtvect = GameObject.Find("eindtekst").guiText.transform.position;
            txtvect.y = txtpos;
            GameObject.Find("eindtekst").guiText.transform.position = txtvect;
            if (GameObject.Find("eindtekst").guiText.transform.position.y > 10)
            {
                int resety = 0;
                txtvect = GameObject.Find("eindtekst").guiText.transform.position;
                txtvect.y = resety;
                GameObject.Find("eindtekst").guiText.transform.position = txtvect;
            }
        }
        // The music key is ignored while eindlevel is set, so music cannot be toggled during the
        // credits.
        if (Input.GetKeyDown("m") || Input.GetKeyDown(";"))
        {
            if (!eindlevel)
            {
                // Muting only stops the audio source on GameObjectMuziek. The volume is left as it
                // was.
                if (!musicmuted)
                {
                    musicmuted = true;
                    GameObject.Find("GameObjectMuziek").audio.Stop();
                }
                else
                {
                    // Unmuting stops the source, sets its volume to 1 and calls Play again.
                    musicmuted = false;
                    GameObject.Find("GameObjectMuziek").audio.Stop();
                    GameObject.Find("GameObjectMuziek").audio.volume = 1;
                    GameObject.Find("GameObjectMuziek").audio.Play();
                }
            }
        }
        // This is reset every frame, so the keypad setup below runs only on a frame where a new
        // keypad opened.
        bool keypadopened = false;
        // The ending starts only once level is at least 14 and the player's x is greater than
        // -200. The eindlevel flag makes the credits setup run once until Restart clears it.
        if (level >= 14 && !eindlevel)
        {
            // TestCode's close steps for levels 13 and 14 place me at x -311 and x -270. Both are
            // below -200, so the credits wait until me moves to an x greater than -200.
            if (me.transform.position.x > -200)
            {
                eindlevel = true;
                // The credits text is built by assigning the first part and then appending three
                // more, so it ends up as a single string.
                GameObject.Find("eindtekst").guiText.text = "Well done!\n\n\n\n\n\n\n\nYou unlocked all 14 locks!\n\n\n\n\n\n\n\nI hope you enjoyed this 3d experience\nI created for you.\n\n\n\n\n\n\n\nThis game was created with the Unity 3d\nindie version.\nI wanted to learn some Unity so I decided\nto make this game.\n\n\n\n\n\n\n\n";
                GameObject.Find("eindtekst").guiText.text = RuntimeServices.op_Addition(GameObject.Find("eindtekst").guiText.text, "I thought it would make a nice contrast\nwith the pixel graphics from my last\ngame Sugar,Sugar :)\n\n\n\n\n\n\n\nI have more ideas for new games to\ncome this year, besides a couple of\nsequels to my existing games.\nYes, yes, I do know you're all waiting\nfor that fourth episode of that\nfactory balls game :)\n\n\n\n\n\n\n\n");
                GameObject.Find("eindtekst").guiText.text = RuntimeServices.op_Addition(GameObject.Find("eindtekst").guiText.text, "So make sure you follow my twitter\n\n@puzzlemaker\n\nto keep updated on my games\n\n\n\n\n\n\n\nor if you're more into facebook, become\na fan of the puzzlegames facebook page,\nyou can find the link at the bottom of my blog\n\nwww.puzzlegames.example\n\n\n\n\n\n\n\n");
                GameObject.Find("eindtekst").guiText.text = RuntimeServices.op_Addition(GameObject.Find("eindtekst").guiText.text, "Are you still reading this?\n\nGood! :)\n\nbecause I'm about to say goodbye and\nthanks for playing!\n\n\n\n\n\n\n\nSee you soon,\non my blog, on twitter or facebook.\n\n\n\n\n\n\n\nByebye!\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\n\nCHEERS!\n");
                // deur14 is snapped to z 68 and deur13 is hidden, which leaves the last stretch
                // ready for the credits.
                int needz = 68;
                Vector3 vectz = deur14.transform.position;
                vectz.z = needz;
                deur14.transform.position = vectz;
                deur13.gameObject.SetActiveRecursively(false);
                // The level bar and the HUD lines are cleared so that only the credits text
                // remains on screen.
                GameObject.Find("levelbar").guiTexture.enabled = false;
                GameObject.Find("levelnbr").guiText.text = string.Empty;
                GameObject.Find("quittxt").guiText.text = string.Empty;
                GameObject.Find("musictxt").guiText.text = string.Empty;
            }
        }
        // Casts a ray of length 1 from this component's transform along its forward axis. Only the
        // first collider hit fills hit, and nothing happens when the ray hits nothing.
        if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 1))
        {
            // Each branch needs three things: the level must match, that level's keypad must not
            // already be showing, and the hit object's tag must equal deur followed by the level
            // number. At level 3, for example, only a hit on an object tagged deur3 counts. The
            // tag is read through late-bound property lookups, and because the branches are
            // chained with else, at most one keypad opens per frame.
            if (level == 1 && !cam1visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur1"))
            {
                // The main camera is switched off and the keypad's own camera switched on.
                // TestCode's close step reverses this.
                cam1visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur1 = GameObject.Find("camdeur1");
                camdeur1.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 2 && !cam2visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur2"))
            {
                cam2visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur2 = GameObject.Find("camdeur2");
                camdeur2.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 3 && !cam3visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur3"))
            {
                cam3visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur3 = GameObject.Find("camdeur3");
                camdeur3.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 4 && !cam4visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur4"))
            {
                cam4visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur4 = GameObject.Find("camdeur4");
                camdeur4.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 5 && !cam5visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur5"))
            {
                cam5visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur5 = GameObject.Find("camdeur5");
                camdeur5.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 6 && !cam6visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur6"))
            {
                cam6visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur6 = GameObject.Find("camdeur6");
                camdeur6.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 7 && !cam7visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur7"))
            {
                cam7visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur7 = GameObject.Find("camdeur7");
                camdeur7.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 8 && !cam8visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur8"))
            {
                cam8visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur8 = GameObject.Find("camdeur8");
                camdeur8.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 9 && !cam9visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur9"))
            {
                cam9visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur9 = GameObject.Find("camdeur9");
                camdeur9.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 10 && !cam10visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur10"))
            {
                cam10visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur10 = GameObject.Find("camdeur10");
                camdeur10.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 11 && !cam11visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur11"))
            {
                cam11visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur11 = GameObject.Find("camdeur11");
                camdeur11.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 12 && !cam12visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur12"))
            {
                cam12visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur12 = GameObject.Find("camdeur12");
                camdeur12.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 13 && !cam13visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur13"))
            {
                cam13visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur13 = GameObject.Find("camdeur13");
                camdeur13.camera.enabled = true;
                keypadopened = true;
            }
            else if (level == 14 && !cam14visible && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(hit.collider, "gameObject"), "tag"), "deur14"))
            {
                cam14visible = true;
                cammain = GameObject.Find("Main Camera");
                cammain.camera.enabled = false;
                camdeur14 = GameObject.Find("camdeur14");
                camdeur14.camera.enabled = true;
                keypadopened = true;
            }
        }
        // This setup is shared by whichever keypad just opened. It shows the cursor and the twelve
        // keypad textures and restarts the instruction slide from y 1.2.
        if (keypadopened)
        {
            Screen.showCursor = true;
            GameObject.Find("lock1").guiTexture.enabled = true;
            GameObject.Find("lock2").guiTexture.enabled = true;
            GameObject.Find("lock3").guiTexture.enabled = true;
            GameObject.Find("lock4").guiTexture.enabled = true;
            GameObject.Find("lock5").guiTexture.enabled = true;
            GameObject.Find("lock6").guiTexture.enabled = true;
            GameObject.Find("lock7").guiTexture.enabled = true;
            GameObject.Find("lock8").guiTexture.enabled = true;
            GameObject.Find("lock9").guiTexture.enabled = true;
            GameObject.Find("lock0").guiTexture.enabled = true;
            GameObject.Find("lock10").guiTexture.enabled = true;
            GameObject.Find("lock11").guiTexture.enabled = true;
            instrpos = 1.2f;
            instrvect = GameObject.Find("instrtxt").guiText.transform.position;
            instrvect.y = instrpos;
            GameObject.Find("instrtxt").guiText.transform.position = instrvect;
            showkeyinstructies = true;
        }
        if (showkeyinstructies)
        {
            // The text drops 1 unit per second, so going from 1.2 to 0.85 takes about 0.35
            // seconds. The last step can end slightly below 0.85 because the test comes before the
            // move.
            if (GameObject.Find("instrtxt").guiText.transform.position.y > 0.85f)
            {
                float instrpos1 = GameObject.Find("instrtxt").guiText.transform.position.y - 1 * Time.deltaTime;
                instrvect = GameObject.Find("instrtxt").guiText.transform.position;
                instrvect.y = instrpos1;
                GameObject.Find("instrtxt").guiText.transform.position = instrvect;
            }
        }
        // Because of the else chain, only the first raised flag is animated in a frame. Each deur
        // and its panel move 2 units per second along one axis until the deur crosses its limit.
        // deur1 moves along x from -5.5 and stops once it passes -3, a distance of 2.5 units that
        // takes about 1.25 seconds.
        if (deur1goup)
        {
            Vector3 doorpos = deur1.transform.position;
            doorpos.x += 2 * Time.deltaTime;
            deur1.transform.position = doorpos;
            Vector3 panelpos = deurlock1.transform.position;
            panelpos.x += 2 * Time.deltaTime;
            deurlock1.transform.position = panelpos;
            if (deur1.transform.position.x > -3)
            {
                deur1goup = false;
            }
        }
        else if (deur2goup)
        {
            // deur2 moves toward smaller z, from its rest value of 18.5 until it drops below 16.
            // deurlock2 was set when the level 1 code was accepted.
            Vector3 doorpos = deur2.transform.position;
            doorpos.z -= 2 * Time.deltaTime;
            deur2.transform.position = doorpos;
            Vector3 panelpos = deurlock2.transform.position;
            panelpos.z -= 2 * Time.deltaTime;
            deurlock2.transform.position = panelpos;
            if (deur2.transform.position.z < 16)
            {
                deur2goup = false;
            }
        }
        else if (deur3goup)
        {
            // deur3 moves toward larger z, from -21 until it passes -19. That is 2 units, or about
            // one second.
            Vector3 doorpos = deur3.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur3.transform.position = doorpos;
            Vector3 panelpos = deurlock3.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock3.transform.position = panelpos;
            if (deur3.transform.position.z > -19)
            {
                deur3goup = false;
            }
        }
        else if (deur4goup)
        {
            // deur4 moves toward smaller z, from -29.5 until it drops below -32.
            Vector3 doorpos = deur4.transform.position;
            doorpos.z -= 2 * Time.deltaTime;
            deur4.transform.position = doorpos;
            Vector3 panelpos = deurlock4.transform.position;
            panelpos.z -= 2 * Time.deltaTime;
            deurlock4.transform.position = panelpos;
            if (deur4.transform.position.z < -32)
            {
                deur4goup = false;
            }
        }
        else if (deur5goup)
        {
            // deur5 moves toward smaller z, from -76 until it drops below -78.
            Vector3 doorpos = deur5.transform.position;
            doorpos.z -= 2 * Time.deltaTime;
            deur5.transform.position = doorpos;
            Vector3 panelpos = deurlock5.transform.position;
            panelpos.z -= 2 * Time.deltaTime;
            deurlock5.transform.position = panelpos;
            if (deur5.transform.position.z < -78)
            {
                deur5goup = false;
            }
        }
        else if (deur6goup)
        {
            // deur6 moves toward larger z, from -76 until it passes -74.
            Vector3 doorpos = deur6.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur6.transform.position = doorpos;
            Vector3 panelpos = deurlock6.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock6.transform.position = panelpos;
            if (deur6.transform.position.z > -74)
            {
                deur6goup = false;
            }
        }
        else if (deur7goup)
        {
            // deur7, deur8 and deur9 share a rest value of -70, and each stops once it passes -68.
            Vector3 doorpos = deur7.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur7.transform.position = doorpos;
            Vector3 panelpos = deurlock7.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock7.transform.position = panelpos;
            if (deur7.transform.position.z > -68)
            {
                deur7goup = false;
            }
        }
        else if (deur8goup)
        {
            Vector3 doorpos = deur8.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur8.transform.position = doorpos;
            Vector3 panelpos = deurlock8.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock8.transform.position = panelpos;
            if (deur8.transform.position.z > -68)
            {
                deur8goup = false;
            }
        }
        else if (deur9goup)
        {
            Vector3 doorpos = deur9.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur9.transform.position = doorpos;
            Vector3 panelpos = deurlock9.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock9.transform.position = panelpos;
            if (deur9.transform.position.z > -68)
            {
                deur9goup = false;
            }
        }
        else if (deur10goup)
        {
            // deur10 moves toward larger z, from -78 until it passes -76.
            Vector3 doorpos = deur10.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur10.transform.position = doorpos;
            Vector3 panelpos = deurlock10.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock10.transform.position = panelpos;
            if (deur10.transform.position.z > -76)
            {
                deur10goup = false;
            }
        }
        else if (deur11goup)
        {
            // deur11 moves toward larger z, from 60 until it passes 62.
            Vector3 doorpos = deur11.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur11.transform.position = doorpos;
            Vector3 panelpos = deurlock11.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock11.transform.position = panelpos;
            if (deur11.transform.position.z > 62)
            {
                deur11goup = false;
            }
        }
        else if (deur12goup)
        {
            // deur12 slides the same way as deur11, from 60 until it passes 62. deur12bis stays
            // where TestCode put it.
            Vector3 doorpos = deur12.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur12.transform.position = doorpos;
            Vector3 panelpos = deurlock12.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock12.transform.position = panelpos;
            if (deur12.transform.position.z > 62)
            {
                deur12goup = false;
            }
        }
        else if (deur13goup)
        {
            // deur13 moves toward larger z, from 40 until it passes 42.
            Vector3 doorpos = deur13.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur13.transform.position = doorpos;
            Vector3 panelpos = deurlock13.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock13.transform.position = panelpos;
            if (deur13.transform.position.z > 42)
            {
                deur13goup = false;
            }
        }
        else if (deur14goup)
        {
            // deur14 moves toward larger z, from 68 until it passes 70. The ending later puts it
            // back to 68.
            Vector3 doorpos = deur14.transform.position;
            doorpos.z += 2 * Time.deltaTime;
            deur14.transform.position = doorpos;
            Vector3 panelpos = deurlock14.transform.position;
            panelpos.z += 2 * Time.deltaTime;
            deurlock14.transform.position = panelpos;
            if (deur14.transform.position.z > 70)
            {
                deur14goup = false;
            }
        }
    }

    /// <summary>
    /// A static method that handles one keypad value nr. It first appends a digit and checks for
    /// the current level's code, then restores the view if the keypad should close, and finally
    /// advances and saves the level if a lock opened. Level stays unchanged until the last step, so
    /// every check in one call sees the same level.
    /// </summary>
    public static void TestCode(object nr)
    {
        // The beep is a late-bound call to PlayBeep on the PlaySounds component of me. It runs for
        // every value, including 10 and 11.
        UnityRuntimeServices.Invoke(me.GetComponent(typeof(PlaySounds)), "PlayBeep", new object[0], typeof(MonoBehaviour));
        bool closekeypad = false;
        bool lockopened = false;
        // Values 10 and 11 are the * and # keys that the instruction text offers for going back to
        // the room. They close the keypad view through the closekeypad branch but never advance the
        // level.
        if (RuntimeServices.EqualityOperator(nr, 10) || RuntimeServices.EqualityOperator(nr, 11))
        {
            closekeypad = true;
        }
        else
        {
            // nr is an object, so the append goes through the runtime's late-bound addition, and
            // the result is coerced back to a string. With lockcode "93" and nr 6, the result is
            // "936".
            lockcode = (string)RuntimeServices.Coerce(RuntimeServices.InvokeBinaryOperator("op_Addition", lockcode, nr), typeof(string));
            // This keeps a sliding window of the last three characters. If "936" is followed by 2,
            // the string becomes "9362" and is trimmed to "362", so a wrong digit never needs a
            // separate reset.
            if (lockcode.Length > 3)
            {
                lockcode = lockcode.Substring(1);
            }
            // Logs the current window and its length after each digit.
            Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("press:", lockcode), " "), lockcode.Length));
            // Each level accepts exactly one code, compared as a string. These are separate if
            // statements, but level does not change until the end of the method, so at most one of
            // them can match.
            if (level == 1 && (string)lockcode == "936")
            {
                // At level 1, room2 and deur2 are shown, nothing is deactivated, and nothing is
                // snapped back.
                room2obj.gameObject.SetActiveRecursively(true);
                deur2.gameObject.SetActiveRecursively(true);
                // deurlock2 is looked up only after deur2 and room2 have been activated. It is
                // needed by the deur2 slide and by Restart.
                deurlock2 = GameObject.Find("deur2paneel");
                closekeypad = true;
                lockopened = true;
                deur1goup = true;
            }
            if (level == 2 && (string)lockcode == "825")
            {
                // From level 2 on, the deur that slid at the previous accepted code is snapped
                // back to its rest coordinate, the room from two stages back is hidden, and the
                // next room and deur are shown. At level 2, deur1 returns to x -5.5 and room1
                // goes.
                float d1posi2 = -5.5f;
                Vector3 rd1v2 = deur1.transform.position;
                rd1v2.x = d1posi2;
                deur1.transform.position = rd1v2;
                room1obj.gameObject.SetActiveRecursively(false);
                room3obj.gameObject.SetActiveRecursively(true);
                deur3.gameObject.SetActiveRecursively(true);
                deurlock3 = GameObject.Find("deur3paneel");
                closekeypad = true;
                lockopened = true;
                deur2goup = true;
            }
            if (level == 3 && (string)lockcode == "184")
            {
                float d2posi2 = 18.5f;
                Vector3 rd2v2 = deur2.transform.position;
                rd2v2.z = d2posi2;
                deur2.transform.position = rd2v2;
                // From level 3 on, the deur from two stages back is also deactivated, starting
                // with deur1 here.
                deur1.gameObject.SetActiveRecursively(false);
                room2obj.gameObject.SetActiveRecursively(false);
                room4obj.gameObject.SetActiveRecursively(true);
                deur4.gameObject.SetActiveRecursively(true);
                deurlock4 = GameObject.Find("deur4paneel");
                closekeypad = true;
                lockopened = true;
                deur3goup = true;
            }
            if (level == 4 && (string)lockcode == "534")
            {
                int d3posi2 = -21;
                Vector3 rd3v2 = deur3.transform.position;
                rd3v2.z = d3posi2;
                deur3.transform.position = rd3v2;
                deur2.gameObject.SetActiveRecursively(false);
                room3obj.gameObject.SetActiveRecursively(false);
                room5obj.gameObject.SetActiveRecursively(true);
                deur5.gameObject.SetActiveRecursively(true);
                deurlock5 = GameObject.Find("deur5paneel");
                closekeypad = true;
                lockopened = true;
                deur4goup = true;
            }
            if (level == 5 && (string)lockcode == "714")
            {
                float d4posi2 = -29.5f;
                Vector3 rd4v2 = deur4.transform.position;
                rd4v2.z = d4posi2;
                deur4.transform.position = rd4v2;
                deur3.gameObject.SetActiveRecursively(false);
                room4obj.gameObject.SetActiveRecursively(false);
                room6obj.gameObject.SetActiveRecursively(true);
                deur6.gameObject.SetActiveRecursively(true);
                deurlock6 = GameObject.Find("deur6paneel");
                closekeypad = true;
                lockopened = true;
                deur5goup = true;
            }
            if (level == 6 && (string)lockcode == "648")
            {
                int d5posi2 = -76;
                Vector3 rd5v2 = deur5.transform.position;
                rd5v2.z = d5posi2;
                deur5.transform.position = rd5v2;
                deur4.gameObject.SetActiveRecursively(false);
                room5obj.gameObject.SetActiveRecursively(false);
                room7obj.gameObject.SetActiveRecursively(true);
                deur7.gameObject.SetActiveRecursively(true);
                deurlock7 = GameObject.Find("deur7paneel");
                closekeypad = true;
                lockopened = true;
                deur6goup = true;
            }
            if (level == 7 && (string)lockcode == "864")
            {
                int d6posi2 = -76;
                Vector3 rd6v2 = deur6.transform.position;
                rd6v2.z = d6posi2;
                deur6.transform.position = rd6v2;
                deur5.gameObject.SetActiveRecursively(false);
                room6obj.gameObject.SetActiveRecursively(false);
                room8obj.gameObject.SetActiveRecursively(true);
                deur8.gameObject.SetActiveRecursively(true);
                deurlock8 = GameObject.Find("deur8paneel");
                closekeypad = true;
                lockopened = true;
                deur7goup = true;
            }
            if (level == 8 && (string)lockcode == "721")
            {
                int d7posi2 = -70;
                Vector3 rd7v2 = deur7.transform.position;
                rd7v2.z = d7posi2;
                deur7.transform.position = rd7v2;
                deur6.gameObject.SetActiveRecursively(false);
                room7obj.gameObject.SetActiveRecursively(false);
                room9obj.gameObject.SetActiveRecursively(true);
                deur9.gameObject.SetActiveRecursively(true);
                deurlock9 = GameObject.Find("deur9paneel");
                closekeypad = true;
                lockopened = true;
                deur8goup = true;
            }
            if (level == 9 && (string)lockcode == "346")
            {
                int d8posi2 = -70;
                Vector3 rd8v2 = deur8.transform.position;
                rd8v2.z = d8posi2;
                deur8.transform.position = rd8v2;
                deur7.gameObject.SetActiveRecursively(false);
                room8obj.gameObject.SetActiveRecursively(false);
                room10obj.gameObject.SetActiveRecursively(true);
                deur10.gameObject.SetActiveRecursively(true);
                deurlock10 = GameObject.Find("deur10paneel");
                closekeypad = true;
                lockopened = true;
                deur9goup = true;
            }
            if (level == 10 && (string)lockcode == "411")
            {
                int d9posi2 = -70;
                Vector3 rd9v2 = deur9.transform.position;
                rd9v2.z = d9posi2;
                deur9.transform.position = rd9v2;
                deur8.gameObject.SetActiveRecursively(false);
                room9obj.gameObject.SetActiveRecursively(false);
                room11obj.gameObject.SetActiveRecursively(true);
                deur11.gameObject.SetActiveRecursively(true);
                deurlock11 = GameObject.Find("deur11paneel");
                closekeypad = true;
                lockopened = true;
                deur10goup = true;
            }
            // The stored code "014" starts with a zero. Matching depends on lockcode being a
            // string that the last three entries fill exactly.
            if (level == 11 && (string)lockcode == "014")
            {
                int d10posi2 = -78;
                Vector3 rd10v2 = deur10.transform.position;
                rd10v2.z = d10posi2;
                deur10.transform.position = rd10v2;
                deur9.gameObject.SetActiveRecursively(false);
                room10obj.gameObject.SetActiveRecursively(false);
                room12obj.gameObject.SetActiveRecursively(true);
                deur12.gameObject.SetActiveRecursively(true);
                // deur12bis appears together with deur12 and stays active until the level 14 code.
                deur12bis.gameObject.SetActiveRecursively(true);
                deurlock12 = GameObject.Find("deur12paneel");
                closekeypad = true;
                lockopened = true;
                deur11goup = true;
            }
            if (level == 12 && (string)lockcode == "101")
            {
                int d11posi2 = 60;
                Vector3 rd11v2 = deur11.transform.position;
                rd11v2.z = d11posi2;
                deur11.transform.position = rd11v2;
                deur10.gameObject.SetActiveRecursively(false);
                room11obj.gameObject.SetActiveRecursively(false);
                room13obj.gameObject.SetActiveRecursively(true);
                deur13.gameObject.SetActiveRecursively(true);
                deurlock13 = GameObject.Find("deur13paneel");
                closekeypad = true;
                lockopened = true;
                deur12goup = true;
            }
            if (level == 13 && (string)lockcode == "741")
            {
                int d12posi2 = 60;
                Vector3 rd12v2 = deur12.transform.position;
                rd12v2.z = d12posi2;
                deur12.transform.position = rd12v2;
                // deur12bis is placed at z 60 along with deur12.
                int d12binsposi = 60;
                Vector3 rd12bins = deur12bis.transform.position;
                rd12bins.z = d12binsposi;
                deur12bis.transform.position = rd12bins;
                deur11.gameObject.SetActiveRecursively(false);
                room12obj.gameObject.SetActiveRecursively(false);
                room14obj.gameObject.SetActiveRecursively(true);
                deur14.gameObject.SetActiveRecursively(true);
                deurlock14 = GameObject.Find("deur14paneel");
                closekeypad = true;
                lockopened = true;
                deur13goup = true;
            }
            // The last code shows both room15 and room16 and looks up no further panel. Level
            // becomes 15 below, and no raycast branch in Update matches 15, so no keypad can open
            // after this.
            if (level == 14 && (string)lockcode == "906")
            {
                int d13posi2 = 40;
                Vector3 rd13v2 = deur13.transform.position;
                rd13v2.z = d13posi2;
                deur13.transform.position = rd13v2;
                deur12.gameObject.SetActiveRecursively(false);
                deur12bis.gameObject.SetActiveRecursively(false);
                room13obj.gameObject.SetActiveRecursively(false);
                room15obj.gameObject.SetActiveRecursively(true);
                room16obj.gameObject.SetActiveRecursively(true);
                closekeypad = true;
                lockopened = true;
                deur14goup = true;
            }
        }
        // This runs after a correct code and after 10 or 11. A wrong digit leaves the keypad open
        // and keeps lockcode for the next entry.
        if (closekeypad)
        {
            Screen.showCursor = false;
            // Emptying the window here means the next keypad starts with no leftover digits.
            lockcode = string.Empty;
            GameObject.Find("lock1").guiTexture.enabled = false;
            GameObject.Find("lock2").guiTexture.enabled = false;
            GameObject.Find("lock3").guiTexture.enabled = false;
            GameObject.Find("lock4").guiTexture.enabled = false;
            GameObject.Find("lock5").guiTexture.enabled = false;
            GameObject.Find("lock6").guiTexture.enabled = false;
            GameObject.Find("lock7").guiTexture.enabled = false;
            GameObject.Find("lock8").guiTexture.enabled = false;
            GameObject.Find("lock9").guiTexture.enabled = false;
            GameObject.Find("lock0").guiTexture.enabled = false;
            GameObject.Find("lock10").guiTexture.enabled = false;
            GameObject.Find("lock11").guiTexture.enabled = false;
            // The instruction text goes back above the screen and its slide stops.
            float instrpos = 1.2f;
            Vector3 instrvect = GameObject.Find("instrtxt").guiText.transform.position;
            instrvect.y = instrpos;
            GameObject.Find("instrtxt").guiText.transform.position = instrvect;
            showkeyinstructies = false;
            // These steps use level before the increment below, so both a correct code and a close
            // at level 1 land here. camdeur1 goes off, the main camera comes on, me's z is set to
            // -8 and its yaw to -180.
            if (level == 1)
            {
                camdeur1.camera.enabled = false;
                cam1visible = false;
                cammain.camera.enabled = true;
                int p1z2 = -8;
                Vector3 vectz2 = me.transform.position;
                vectz2.z = p1z2;
                me.transform.position = vectz2;
                Vector3 eulerRotation = new Vector3(0, -180, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // Level 1 moved me along z, but levels 2 to 14 set x instead. Here x becomes -8.5, and
            // the yaw is reset to -90.
            if (level == 2)
            {
                camdeur2.camera.enabled = false;
                cam2visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -8.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // At level 3, me gets x -12.5 and a yaw of 90.
            if (level == 3)
            {
                camdeur3.camera.enabled = false;
                cam3visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -12.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, 90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 4)
            {
                camdeur4.camera.enabled = false;
                cam4visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -8.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // At level 5, me gets x -5.5 and a yaw of 90.
            if (level == 5)
            {
                camdeur5.camera.enabled = false;
                cam5visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -5.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, 90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // From level 6 on, the x values move far into negative numbers: -46.5 here, then
            // -118.5, -168.5 and -219 at levels 7 to 9.
            if (level == 6)
            {
                camdeur6.camera.enabled = false;
                cam6visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -46.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 7)
            {
                camdeur7.camera.enabled = false;
                cam7visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -118.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 8)
            {
                camdeur8.camera.enabled = false;
                cam8visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -168.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 9)
            {
                camdeur9.camera.enabled = false;
                cam9visible = false;
                cammain.camera.enabled = true;
                int p1x2 = -219;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // Level 10 places me at x -354.5, and level 11 below places it at -353 with a yaw of
            // 90.
            if (level == 10)
            {
                camdeur10.camera.enabled = false;
                cam10visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -354.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 11)
            {
                camdeur11.camera.enabled = false;
                cam11visible = false;
                cammain.camera.enabled = true;
                int p1x2 = -353;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, 90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 12)
            {
                camdeur12.camera.enabled = false;
                cam12visible = false;
                cammain.camera.enabled = true;
                float p1x2 = -337.5f;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, -90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            // The placements for levels 13 and 14, at x -311 and -270, both stay below the -200
            // threshold that Update uses to start the ending.
            if (level == 13)
            {
                camdeur13.camera.enabled = false;
                cam13visible = false;
                cammain.camera.enabled = true;
                int p1x2 = -311;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, 90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
            if (level == 14)
            {
                camdeur14.camera.enabled = false;
                cam14visible = false;
                cammain.camera.enabled = true;
                int p1x2 = -270;
                Vector3 vectx2 = me.transform.position;
                vectx2.x = p1x2;
                me.transform.position = vectx2;
                Vector3 eulerRotation = new Vector3(0, 90, 0);
                Quaternion q = me.transform.rotation;
                q.eulerAngles = eulerRotation;
                me.transform.rotation = q;
            }
        }
        // The level advances only after the close step, so that step still uses the level whose
        // lock was just opened.
        if (lockopened)
        {
            // This is a late-bound call to PlayDeur on the PlaySounds2 component of me.
            UnityRuntimeServices.Invoke(me.GetComponent(typeof(PlaySounds2)), "PlayDeur", new object[0], typeof(MonoBehaviour));
            // checked makes an int overflow throw an exception instead of wrapping. In the flow
            // shown, level stops at 15.
            level = checked(level + 1);
            // After the level 1 code, level is 2 and the text reads 13locks.
            GameObject.Find("levelnbr").guiText.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, 15 - level), "locks");
            // Saved under lvlnbr. Start and Restart only log this value and never load it into
            // level.
            PlayerPrefs.SetInt("lvlnbr", level);
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Runs once, before the type is first used, so these starting values apply only to the first
    /// session. After that, Restart sets level back to 1, while musicmuted and savedlevel keep
    /// whatever they last held.
    /// </summary>
    static PlayerCollisions()
    {
        level = 1;
        lockcode = string.Empty;
        savedlevel = 0;
        musicmuted = false;
    }
}
