/*
 * Each frame applies the static enjineselection.p_id: 1 turns fog on, 2 shows the rain object, and
 * 0 shows neither.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class effects : MonoBehaviour {
    public GameObject rain;
    // Use this for initialization
    void Start()
    {
        // Start resets p_id to 0, so this scene begins with no effect until p_id is set again.
        enjineselection.p_id = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (enjineselection.p_id == 1)
        {
            rain.SetActive(false);

            RenderSettings.fog = true;
        }
        else if (enjineselection.p_id == 2)
        {
            rain.SetActive(true);


            RenderSettings.fog = false;


        }
        else if (enjineselection.p_id == 0)
        {
            rain.SetActive(false);

            RenderSettings.fog = false;


        }
    }
}
