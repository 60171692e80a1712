/*
 * Shows the game-over screen by enabling the blocker, animated label and exit-button components on
 * the assigned objects.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
    public GameObject blockScreen;
    public GameObject gameOverLabel;
    public GameObject buttonExit;

    public void ShowGameOverScreen()
    {
        blockScreen.GetComponent<BlockScreen>().enabled = true;
        gameOverLabel.GetComponent<DisplayTextureAnimated>().enabled = true;
        buttonExit.GetComponent<ButtonGeneric>().enabled = true;
    }
}
