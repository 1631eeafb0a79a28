/*
 * Applies one material, picked from either the textures or colors array at currentMaterialIndex,
 * to the bus body and every door. Awake caches the body's Renderer, so LoadMaterial relies on
 * Awake having run first.
 */
using UnityEngine;

public class MaterialLoader : MonoBehaviour 
{
    public GameObject busBody;
    public GameObject[] busDoors;

    public bool isTexture = false;
    /// <summary>
    /// Index into whichever array isTexture selects; it is not checked here, so it must be below
    /// that array's length.
    /// </summary>
    public int currentMaterialIndex = 0;

    public Material[] textures;
    public Material[] colors;

    private Renderer render;

    void Awake()
    {
        render = busBody.GetComponent<Renderer>();
    }   
    
    public void LoadMaterial()
    {
        Debug.Log("Material Loader : Material Loaded");
        if (isTexture)
        {
            if (textures.Length > 0)
            {
                render.material = textures[currentMaterialIndex];

                foreach (GameObject door in busDoors)
                {
                    door.GetComponent<Renderer>().material = textures[currentMaterialIndex];
                }
            }
        }
        else
        {
            // Load Material From Color

            if (colors.Length > 0)
            {
                render.material = colors[currentMaterialIndex];
                foreach (GameObject door in busDoors)
                {
                    door.GetComponent<Renderer>().material = colors[currentMaterialIndex];
                }
            }
        }


    }
    
}
