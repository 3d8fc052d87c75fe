// The start: does Unity's part, building the results window and making the calls of races and buttons.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main(string[] args)
    {
        // Registers the player's car from the first argument on an object tagged GameController,
        // which the stub's FindGameObjectWithTag returns by that tag.
        new GameObject { tag = "GameController" }.AddComponent<GameController>().playerCarManager = Car(args[0]);
        var window = new GameObject();
        var results = window.AddComponent<RaceResultsManager>();
        results.scoresContentObject = new GameObject();
        // The template row is a DataRowManager plus two Text components that its fields point at.
        results.dataRowObject = new GameObject();
        var prefabRow = results.dataRowObject.AddComponent<DataRowManager>();
        prefabRow.driverPositionText = results.dataRowObject.AddComponent<Text>();
        prefabRow.driverNameText = results.dataRowObject.AddComponent<Text>();
        results.playerPositionText = new GameObject().AddComponent<Text>();
        results.winPanel = new GameObject();
        // The win panel starts hidden, so the printed flag shows only what the results code
        // changes.
        results.winPanel.SetActive(false);

        foreach (string race in args.Skip(1))
        {
            // Each later argument is one race: comma-separated names in finishing order, with
            // empties dropped, so "" gives an empty list; each name gets a new car object.
            results.SetRaceResults(race.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Car).ToList());
            // Prints every row under the scores content as place then name.
            foreach (Transform child in results.scoresContentObject.transform)
            {
                var row = child.gameObject.GetComponent<DataRowManager>();
                Console.WriteLine(row.driverPositionText.text + " " + row.driverNameText.text);
            }
            Console.WriteLine($"Player position: {results.playerPositionText.text}, win panel shown: {results.winPanel.activeSelf}");
        }

        results.Close();
        Console.WriteLine("Results window shown: " + window.activeSelf);
        results.NewGame();
        results.GoToMainMenu();
    }

    static CarManager Car(string driverName)
    {
        var car = new GameObject().AddComponent<CarManager>();
        car.driverName = driverName;
        return car;
    }
}
