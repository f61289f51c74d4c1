/*
 * Turns a 0–1 slider value into one of twelve texture indices, 9 through 20, and rewrites the
 * suwakText label to show that value as a whole percentage, coloring part of the label at lower
 * values. The small helpers below each play one named menu clip through mySound at this object's
 * transform with the shared StaticScript.soundVol.
 */
using UnityEngine;

public partial class StaticSettings : MonoBehaviour
{
    public int suwakPosition(float sliderValue, bool transparency=false)
    {
        // Indices are offset from this base: the lowest band returns 9 and the top band (0.97 and
        // up) returns 20.
        int firstSliderTexture = 9;
        suwakText.guiText.color = new Color(0.211f, 0.266f, 0.302f, 1f);
        // The cast truncates, so 0.999 shows 99%, not 100%.
        suwakText.guiText.text="Transparency " + (int)(sliderValue*100) + "%";
        if (transparency) {
            // The shadow is updated before the bands below rewrite the text, so it receives the
            // plain string without color markup.
            suwakText.GetComponent<guiTextShadow>().updateShadow(3,0,suwakText.guiText.text);
        }
        // Bands are checked from the top down, so a value lands in the first threshold it meets;
        // from 0.68681 up, the uncolored text set above is kept.
        if (sliderValue >= 0.97) {
            return 11+firstSliderTexture;
        } else if (sliderValue >= 0.87744) {
            return 10+firstSliderTexture;
        } else if (sliderValue >= 0.78532) {
            return 9+firstSliderTexture;
        } else if (sliderValue >= 0.68681) {
            return 8+firstSliderTexture;
        } else if (sliderValue >= 0.59277) {
            suwakText.guiText.text="Transparency <color=#d3975bff>" + (int)(sliderValue*100) + "%</color>";
            return 7+firstSliderTexture;
        } else if (sliderValue >= 0.498979) {
            // Example: 0.5 passes 0.498979, so the text becomes Transparen<color=…>cy 50%</color>
            // and 6+9 = 15 is returned.
            suwakText.guiText.text="Transparen<color=#d3975bff>cy " + (int)(sliderValue*100) + "%</color>";
            return 6+firstSliderTexture;
        } else if (sliderValue >= 0.401489) {
            suwakText.guiText.text="Transpa<color=#d3975bff>rency " + (int)(sliderValue*100) + "%</color>";
            return 5+firstSliderTexture;
        } else if (sliderValue >= 0.309787) {
            suwakText.guiText.text="Tra<color=#d3975bff>nsparency " + (int)(sliderValue*100) + "%</color>";
            return 4+firstSliderTexture;
        } else if (sliderValue >= 0.216808) {
            // Each lower band starts the colored span earlier in the word; from this band down the
            // whole label is colored.
            suwakText.guiText.text="<color=#d3975bff>Transparency " + (int)(sliderValue*100) + "%</color>";
            return 3+firstSliderTexture;
        } else if (sliderValue >= 0.120638) {
            suwakText.guiText.text="<color=#d3975bff>Transparency " + (int)(sliderValue*100) + "%</color>";
            return 2+firstSliderTexture;
        } else if (sliderValue >= 0.031276) {
            suwakText.guiText.text="<color=#d3975bff>Transparency " + (int)(sliderValue*100) + "%</color>";
            return 1+firstSliderTexture;
        }
        // Values below 0.031276, negative ones included, fall through to the base index 9.
        suwakText.guiText.text="<color=#d3975bff>Transparency " + (int)(sliderValue*100) + "%</color>";
        return 0+firstSliderTexture;
    }

    private void menuMove()
    {
        mySound.playClip(
            "menuMove",
            transform,
            StaticScript.soundVol,
            1f,
            false,
            "audioClip");
    }

    private void menuAction()
    {
        // This call differs from the other helpers only in the fourth argument, 0.7 instead of 1.
        mySound.playClip(
            "menuAction",
            transform,
            StaticScript.soundVol,
            0.7f,
            false,
            "audioClip");
    }

    private void menuClick()
    {
        mySound.playClip(
            "menuClick",
            transform,
            StaticScript.soundVol,
            1f,
            false,
            "audioClip");
    }

    private void menuPU()
    {
        mySound.playClip(
            "menuPU",
            transform,
            StaticScript.soundVol,
            1f,
            false,
            "audioClip");
    }
    
    private void menuCancel()
    {
        mySound.playClip(
            "menuCancel",
            transform,
            StaticScript.soundVol,
            1f,
            false,
            "audioClip");
    }
    
    private void menuSwish()
    {
        // Random.value lies between 0 and 1, so the fourth argument varies from 0.75 to 1.25 on
        // each call.
        mySound.playClip(
            "menuSwish",
            transform,
            StaticScript.soundVol,
            0.75f+Random.value/2f,
            false,
            "audioClip");
    }
}
