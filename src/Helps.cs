/*
 * Writes a help text to the object's GUIText every frame. The instance flags Blerb, Specs and Name
 * choose the kind of text. The static topic flags, which any script can set, choose its subject.
 * Because Update rebuilds the text each frame, a flag change shows on the next frame with no other
 * call needed. The public, serialized strings can be overridden in the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class Helps : MonoBehaviour
{
    public string turret1;
    public string turret2;
    public string turret3;
    public string turret4;
    public string turret1specs;
    public string turret2specs;
    public string turret3specs;
    public string turret4specs;
    /// <summary>
    /// The mode flags are tested as an if/else-if chain, so Blerb beats Specs and Specs beats Name
    /// when more than one is set.
    /// </summary>
    public bool Blerb;
    public bool Specs;
    public bool Name;
    public string none;
    public string noneSpecs;
    public string worm;
    public string wormSpecs;
    public string teleportSpecs;
    public static bool WORM;
    public string nameTurret1;
    public string nameTurret2;
    public string nameTurret3;
    public string nameTurret4;
    public string nameWorm;
    public string nameTeleport;
    public string teleport;
    /// <summary>
    /// The topic flags are static, so every Helps instance shows the same subject. Update tests
    /// them in the order TURRET1 to TURRET4, NONE, WORM, TELEPORT, and each match overwrites the
    /// text, so the last true flag in that order wins.
    /// </summary>
    public static bool TURRET1;
    public static bool TURRET2;
    public static bool TURRET3;
    public static bool TURRET4;
    public static bool TELEPORT;

    public Helps()
    {
        this.turret1 =
            "Often undervalued, Code Red turrets have been the death of man cocky worms. Finding strength in numbers and with the ability of distraction, Code Red is still something to be wary of.";
        this.turret2 = "Look out!!";
        this.turret3 = "Jump out!!!";
        this.turret4 = "Fall out!!!!";
        this.turret1specs = "Fire Rate: 1/s";
        this.turret2specs = "Look out!!";
        this.turret3specs = "Jump out!!!";
        this.turret4specs = "Fall out!!!!";
        // Blerb and Specs both start true, so the descriptive text shows first and the specs text
        // appears only after Blerb is cleared.
        this.Blerb = true;
        this.Specs = true;
        this.none = "Use arrow keys or WSAD to move around. Use spacebar to shoot";
        this.noneSpecs = "Use arrow keys to manuver the help menu";
        this.worm = "The object of this training excercise is...";
        this.wormSpecs = "The object of this training excercise is...";
        this.teleportSpecs = string.Empty;
        this.nameTurret1 = string.Empty;
        this.nameTurret2 = string.Empty;
        this.nameTurret3 = string.Empty;
        this.nameTurret4 = string.Empty;
        this.nameWorm = string.Empty;
        this.nameTeleport = "Code White:";
        this.teleport =
            "This is your mode of transport from arena to arena. It only opens once you have completed the arena";
    }

    /// <summary>
    /// NONE starts true, so the controls text shows at load. It is tested after the turret flags,
    /// so while set it overrides all of them; only WORM or TELEPORT can replace its text.
    /// </summary>
    public static bool NONE = true;

    /// <summary>
    /// If no mode flag or no topic flag is set, the text keeps its value from the previous frame.
    /// </summary>
    public virtual void Update()
    {
        if (this.Blerb)
        {
            if (TURRET1)
                this.guiText.text = this.turret1;
            if (TURRET2)
                this.guiText.text = this.turret2;
            if (TURRET3)
                this.guiText.text = this.turret3;
            if (TURRET4)
                this.guiText.text = this.turret4;
            if (NONE)
                this.guiText.text = this.none;
            if (WORM)
                this.guiText.text = this.worm;
            if (TELEPORT)
                this.guiText.text = this.teleport;
        }
        else if (Specs)
        {
            if (TURRET1)
                this.guiText.text = this.turret1specs;
            if (TURRET2)
                this.guiText.text = this.turret2specs;
            if (TURRET3)
                this.guiText.text = this.turret3specs;
            if (TURRET4)
                this.guiText.text = this.turret4specs;
            if (NONE)
                this.guiText.text = this.noneSpecs;
            if (WORM)
                this.guiText.text = this.wormSpecs;
            if (TELEPORT)
                this.guiText.text = this.teleportSpecs;
        }
        else if (Name)
        {
            if (TURRET1)
                this.guiText.text = this.nameTurret1;
            if (TURRET2)
                this.guiText.text = this.nameTurret2;
            if (TURRET3)
                this.guiText.text = this.nameTurret3;
            if (TURRET4)
                this.guiText.text = this.nameTurret4;
            // NONE has no name string, so in Name mode it writes an empty text.
            if (NONE)
                this.guiText.text = string.Empty;
            if (WORM)
                this.guiText.text = this.nameWorm;
            if (TELEPORT)
                this.guiText.text = this.nameTeleport;
        }
    }
}
