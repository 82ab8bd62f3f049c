/*
 * Replaces the attached Text's content with englishText when the system language is not Japanese;
 * Japanese keeps the authored text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLocalizer : MonoBehaviour
{
    [Multiline]
    public string englishText;
    public int englishFontSize;

    // Use this for initialization
    void Start()
    {
        Text textComp = GetComponent<Text>();

        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            textComp.text = englishText;
            // Zero keeps the authored size.
            if (englishFontSize != 0)
            {
                textComp.fontSize = englishFontSize;
            }
        }
    }
}
