/*
 * Holds the level's score and pauses or resumes all audio through one global flag.
 */
using UnityEngine;

public class Controls : Google
{

    public int score;

    public void PauseGame()
    {
        AudioListener.pause = true;
    }

    public void ResumeGame()
    {
        AudioListener.pause = false;
    }

    public int getScore()
    {
        return score;
    }
}
