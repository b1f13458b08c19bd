/*
 * Sets this object's renderer texture from Controller.level, using ten Inspector slots. This
 * happens only once, at start, so a later change to the level does not update the texture.
 */
using UnityEngine;

public class Texture_Update_Challenger : MonoBehaviour {

    /// <summary>
    /// Slot N matches Controller.level N. Slot 01 also covers level 0.
    /// </summary>
    public Texture texture_01;
    public Texture texture_02;
    public Texture texture_03;
    public Texture texture_04;
    public Texture texture_05;
    public Texture texture_06;
    public Texture texture_07;
    public Texture texture_08;
    public Texture texture_09;
    public Texture texture_10;

    void Start ()
    {
        // For example, Controller.level == 4 assigns texture_04. A level outside 0 to 10 keeps the
        // material's current texture.
        if (Controller.level == 0)
            GetComponent<Renderer>().material.mainTexture = texture_01;
        if (Controller.level == 1)
            GetComponent<Renderer>().material.mainTexture = texture_01;
        if (Controller.level == 2)
            GetComponent<Renderer>().material.mainTexture = texture_02;
        if (Controller.level == 3)
            GetComponent<Renderer>().material.mainTexture = texture_03;
        if (Controller.level == 4)
            GetComponent<Renderer>().material.mainTexture = texture_04;
        if (Controller.level == 5)
            GetComponent<Renderer>().material.mainTexture = texture_05;
        if (Controller.level == 6)
            GetComponent<Renderer>().material.mainTexture = texture_06;
        if (Controller.level == 7)
            GetComponent<Renderer>().material.mainTexture = texture_07;
        if (Controller.level == 8)
            GetComponent<Renderer>().material.mainTexture = texture_08;
        if (Controller.level == 9)
            GetComponent<Renderer>().material.mainTexture = texture_09;
        if (Controller.level == 10)
            GetComponent<Renderer>().material.mainTexture = texture_10;
    }
}
