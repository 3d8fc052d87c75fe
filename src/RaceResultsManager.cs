using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RaceResultsManager : MonoBehaviour
{
    /// <summary>
    /// Every child of this object is destroyed on each SetRaceResults call, so only result rows
    /// belong under it.
    /// </summary>
    public GameObject scoresContentObject;
    /// <summary>
    /// Prefab for one row; it must carry a DataRowManager, since BindPlayerScore calls it without a
    /// null check.
    /// </summary>
    public GameObject dataRowObject;
    /// <summary>
    /// Gets the list index plus one, so index 2 shows "3". It keeps its old text if no driver name
    /// matches the player's.
    /// </summary>
    public Text playerPositionText;
    public GameObject winPanel;

    //Close UI window
    public void Close()
    {
        // Only hides the window; the rows stay until the next results call.
        gameObject.SetActive(false);
    }

    //Load game scene. Always loads level 1 at the moment.
    public void NewGame()
    {
        SceneManager.LoadScene("Level_001");
    }

    //Load main menu UI scene.
    public void GoToMainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }

    // Takes in the list of drivers at the time the race finished
    public void SetRaceResults(List<CarManager> raceDrivers)
    {      
        //Get Gamecontroller script to access player name for comparison
        GameController gameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>();
      
        //Clear scores
        ClearRows();

        //Return if list is empty
        if (raceDrivers == null || raceDrivers.Count == 0)
            return;

        //Loop through drivers in leaderboard order
        for (int i = 0; i < raceDrivers.Count; i++)
        {
            //New RaceDriverInfo object to pass to DataRowManager class which populates UI fields
            RaceDriverInfo raceDriverInfo = new RaceDriverInfo
            {
                driverPosition = i + 1,
                driverName = raceDrivers[i].driverName
            };

           
            BindPlayerScore(raceDriverInfo);

            //Find player in leaderboard to get result for UI display at end of race
            if (raceDrivers[i].driverName == gameController.playerCarManager.driverName)
            {
                //Set the player position and show the win panel if the player finished first
                playerPositionText.text = (i + 1).ToString();
                // Index 0 is the first finisher.
                if (i == 0)
                {
                    winPanel.SetActive(true);
                }
            }
        }

    }
    //Loop through and destroy child objects in leaderboard
    private void ClearRows()
    {
        foreach (Transform child in scoresContentObject.transform)
        {
            // Destroy is deferred to the end of the frame, so removing children while iterating
            // works, and old rows stay alongside the new ones until then.
            Destroy(child.gameObject);
        }

    }

    //Instantiate HUD elements and populate Text fields in HUD row
    private void BindPlayerScore(RaceDriverInfo raceDriverInfo)
    {
        //Instantiate the data row prefab.
        GameObject driverInfoRowGameObject = Instantiate(dataRowObject);

        //Log scale of instantiated HUD object to check if this differs to the default prefab or parent scale.
        Debug.Log(driverInfoRowGameObject.transform.localScale);

        //Set the new GameObject parent to the TableContent object
        driverInfoRowGameObject.transform.SetParent(scoresContentObject.transform, false);

        //Get DataRowManager script from the GameObject
        DataRowManager placeAndNameBinder = driverInfoRowGameObject.GetComponent<DataRowManager>();

        //Call SetRowData in the DataRowManager with player score info
        placeAndNameBinder.SetRowData(raceDriverInfo);
    }
}
