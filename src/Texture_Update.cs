/*
 * Gives this object's renderer a texture chosen by Controller.player from ten Inspector slots. It
 * is applied once at start. While scene build index 3 is loaded, it is applied again every frame,
 * so a change to Controller.player shows up on the next frame.
 */
using UnityEngine;

public class Texture_Update : MonoBehaviour {

    /// <summary>
    /// Slot N is used when Controller.player equals N. Slot 01 also covers the value 0.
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
        // Each check is separate, and at most one of them matches. For example, Controller.player
        // == 7 assigns texture_07. A value outside 0 to 10 leaves the material's current texture
        // as it is.
        if (Controller.player == 0)
            GetComponent<Renderer>().material.mainTexture = texture_01;
        // Both 0 and 1 map to texture_01.
        if (Controller.player == 1)
            GetComponent<Renderer>().material.mainTexture = texture_01;
        if (Controller.player == 2)
            GetComponent<Renderer>().material.mainTexture = texture_02;
        if (Controller.player == 3)
            GetComponent<Renderer>().material.mainTexture = texture_03;
        if (Controller.player == 4)
            GetComponent<Renderer>().material.mainTexture = texture_04;
        if (Controller.player == 5)
            GetComponent<Renderer>().material.mainTexture = texture_05;
        if (Controller.player == 6)
            GetComponent<Renderer>().material.mainTexture = texture_06;
        if (Controller.player == 7)
            GetComponent<Renderer>().material.mainTexture = texture_07;
        if (Controller.player == 8)
            GetComponent<Renderer>().material.mainTexture = texture_08;
        if (Controller.player == 9)
            GetComponent<Renderer>().material.mainTexture = texture_09;
        if (Controller.player == 10)
            GetComponent<Renderer>().material.mainTexture = texture_10;
    }

    void Update()
    {
        // Application.loadedLevel is the build index of the loaded scene. Outside index 3, the
        // texture chosen in Start stays fixed.
        if (Application.loadedLevel == 3)
        {
            // This uses the same mapping as Start. It is repeated each frame, so the texture
            // follows Controller.player while it changes in this scene.
            if (Controller.player == 0)
                GetComponent<Renderer>().material.mainTexture = texture_01;
            if (Controller.player == 1)
                GetComponent<Renderer>().material.mainTexture = texture_01;
            if (Controller.player == 2)
                GetComponent<Renderer>().material.mainTexture = texture_02;
            if (Controller.player == 3)
                GetComponent<Renderer>().material.mainTexture = texture_03;
            if (Controller.player == 4)
                GetComponent<Renderer>().material.mainTexture = texture_04;
            if (Controller.player == 5)
                GetComponent<Renderer>().material.mainTexture = texture_05;
            if (Controller.player == 6)
                GetComponent<Renderer>().material.mainTexture = texture_06;
            if (Controller.player == 7)
                GetComponent<Renderer>().material.mainTexture = texture_07;
            if (Controller.player == 8)
                GetComponent<Renderer>().material.mainTexture = texture_08;
            if (Controller.player == 9)
                GetComponent<Renderer>().material.mainTexture = texture_09;
            if (Controller.player == 10)
                GetComponent<Renderer>().material.mainTexture = texture_10;
        }
    }
}
