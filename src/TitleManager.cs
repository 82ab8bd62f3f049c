/*
 * Drives the title screen: on start it shows the Japanese or English title and instruction images
 * by system language, and its button handlers play clip A, slide the walls panel, or load
 * GameScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleManager : MonoBehaviour
{
    public AudioSource AS;
    public AudioClip A;
    public AudioClip B;
    public AudioClip C;
    public GameObject buttonStart;
    public GameObject buttonAsobi;
    public GameObject panelWalls;
    public GameObject buttonReturn;
    public GameObject imageTitle_JP;
    public GameObject imageTitle_EN;
    public GameObject imageHow_JP;
    public GameObject imageHow_EN;
    // Use this for initialization
    void Start()
    {
        // Overwrites any AudioSource assigned in the Inspector with the one on this object.
        AS = GetComponent<AudioSource>();
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            imageTitle_EN.SetActive(true);
            imageHow_EN.SetActive(true);
        }
        else
        {
            imageTitle_JP.SetActive(true);
            imageHow_JP.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PushAsobiButton()
    {
        AS.PlayOneShot(A);
        // Shifts the panel 1000 units left; PushReturnButton puts it back at the origin.
        panelWalls.transform.localPosition = new Vector3(-1000f, 0, 0);
    }
    public void PushReturnButton()
    {
        panelWalls.transform.localPosition = new Vector3(0f, 0, 0);
    }
    public void PushStartButton()
    {
        AS.PlayOneShot(A);
        SceneManager.LoadScene("GameScene");
    }

}
