/*
 * Shows the leaderboard for the current UTC day in the shared panel whenever Click runs. Start
 * finds the OyunPanelManager and RegisterPlayer on the objects tagged "Enİyi" and "GameController"
 * and stores the day string dd. Click rebuilds dd, hides this board's button and shows the other
 * three, and blanks the rows. It then requests ten entries from the board whose short code ends in
 * dd. The callback places each entry by its rank, from 1 to 10, into the shared rows.
 */
using UnityEngine;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;
using System;
using GameSparks;

public class panelAçBugün : MonoBehaviour
{
    RegisterPlayer gameController2;
    public string dd;
    OyunPanelManager gameController;
    /// <summary>
    /// Both DateTime fields hold the UTC time at which the component object is created, not the
    /// time when Start or Click runs.
    /// </summary>
    DateTime today = DateTime.UtcNow;
    DateTime dt = DateTime.UtcNow;
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Enİyi");
        gameController = gameControllerObject.GetComponent<OyunPanelManager>();
        GameObject gameControllerObject2 = GameObject.FindGameObjectWithTag("GameController");
        gameController2 = gameControllerObject2.GetComponent<RegisterPlayer>();
        
        // dd is an eight-digit UTC year-month-day string. Click takes it again, so a scene left open
        // past UTC midnight asks for the new day.
        dd = dt.ToString("yyyyMMdd");
    }
    public void Click()
    {
        // This board adds two to the RegisterPlayer counter before Reklam is called.
        gameController2.reklamSayaç += 2;
        gameController2.Reklam();
        
        gameController.başlık.text = "Bugün En İyiler";
        gameController.eniyiButon.SetActive(true);
        gameController.bugünButon.SetActive(false);
        gameController.başarıButon.SetActive(true);
        gameController.dünButon.SetActive(true);

        gameController.satırlarıTemizle();

        dd = DateTime.UtcNow.ToString("yyyyMMdd");
        // Cuts today down to midnight of the day stored when the component was created; the field
        // is not read from the clock again, so it can name an earlier day than dd.
        today = new DateTime(today.Year, today.Month, today.Day);
        // Whole seconds from the Unix epoch to that midnight; a day one day after the epoch gives
        // 86400.
        int unix = (int)today.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;

        new GameSparks.Api.Requests.LeaderboardDataRequest()
        .SetLeaderboardShortCode("day1.day." + dd)
        .SetEntryCount(10)
        .Send((response) =>
        {
            if (!response.HasErrors)
            {
                Debug.Log("Found Leaderboard Data...");
                foreach (var entry in response.Data)
                {

                    int rank = (int)entry.Rank;
                    string name = entry.UserName;
                    string puan = entry.JSONData["p"].ToString();
                    Debug.Log("Rank:" + rank + " Name:" + name + puan);
                    // Rank n from 1 to 10 fills Text n with the name and Text n+10 with the score;
                    // for rank 7 that is Text7 and Text17. Other ranks are skipped.
                    if (rank == 1)
                    {
                        gameController.Text1.text = rank + ".    " + name;
                        gameController.Text11.text = puan;
                    }
                    if (rank == 2)
                    {
                        gameController.Text2.text = rank + ".    " + name;
                        gameController.Text12.text = puan;
                    }
                    if (rank == 3)
                    {
                        gameController.Text3.text = rank + ".    " + name;
                        gameController.Text13.text = puan;
                    }
                    if (rank == 4)
                    {
                        gameController.Text4.text = rank + ".    " + name;
                        gameController.Text14.text = puan;
                    }
                    if (rank == 5)
                    {
                        gameController.Text5.text = rank + ".    " + name;
                        gameController.Text15.text = puan;
                    }
                    if (rank == 6)
                    {
                        gameController.Text6.text = rank + ".    " + name;
                        gameController.Text16.text = puan;
                    }
                    if (rank == 7)
                    {
                        gameController.Text7.text = rank + ".    " + name;
                        gameController.Text17.text = puan;
                    }
                    if (rank == 8)
                    {
                        gameController.Text8.text = rank + ".    " + name;
                        gameController.Text18.text = puan;
                    }
                    if (rank == 9)
                    {
                        gameController.Text9.text = rank + ".    " + name;
                        gameController.Text19.text = puan;
                    }
                    if (rank == 10)
                    {
                        gameController.Text10.text = rank + ".  " + name;
                        gameController.Text20.text = puan;
                    }

                }
            }
            else
            {
                Debug.Log("Error Retrieving Leaderboard Data...");
            }
        });
    }

}
