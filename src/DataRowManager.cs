/*
 * Writes one driver's place and name into a row's two text fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class DataRowManager : MonoBehaviour
{
    public Text driverPositionText;
    public Text driverNameText;

    //Populate the row's place and name fields
    public void SetRowData(RaceDriverInfo raceDriverInfo)
    {
        // A place of 2 shows as "2".
        driverPositionText.text = raceDriverInfo.driverPosition.ToString();
        driverNameText.text = raceDriverInfo.driverName;
    }
}
