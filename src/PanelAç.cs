/*
 * Shows the "en1" leaderboard in the shared panel whenever Click runs. Start finds an
 * OyunPanelManager on the object tagged "Enİyi" and a RegisterPlayer on the object tagged
 * "GameController", so Click needs Start to have run and both tagged objects to exist. Click
 * raises the RegisterPlayer counter and calls Reklam, shows the other three board buttons and
 * hides this one, blanks the rows, then asks GameSparks for ten entries. The response callback
 * writes each entry into the row pair picked by its rank.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;

public class PanelAç : MonoBehaviour
{
    public int ranks;
    OyunPanelManager gameController;
    RegisterPlayer gameController2;
    void Start()
    {
        // If no active object carries the tag, FindGameObjectWithTag returns null and the
        // GetComponent call throws, which leaves both references unset for Click.
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Enİyi");
        gameController = gameControllerObject.GetComponent<OyunPanelManager>();
        GameObject gameControllerObject2 = GameObject.FindGameObjectWithTag("GameController");
        gameController2 = gameControllerObject2.GetComponent<RegisterPlayer>();


    }
    public void Click()
    {
        // The counter is raised before Reklam is called, so Reklam sees the new value.
        gameController2.reklamSayaç += 1;
        gameController2.Reklam();
       
        gameController.başlık.text = "Oyunun En İyileri";
        // The button for the board now on screen is hidden and the other three are shown.
        gameController.eniyiButon.SetActive(false);
        gameController.bugünButon.SetActive(true);
        gameController.başarıButon.SetActive(true);
        gameController.dünButon.SetActive(true);
        // Every row is blanked first, so a board with fewer than ten entries leaves no names from
        // the previous board.
        gameController.satırlarıTemizle();
        new GameSparks.Api.Requests.LeaderboardDataRequest()
      .SetLeaderboardShortCode("en1")
      .SetEntryCount(10)
      .Send((response) => {
          if (!response.HasErrors)
          {
              Debug.Log("Found Leaderboard Data...");
              foreach (var entry in response.Data)
              {

                  int rank = (int)entry.Rank;
                  string name = entry.UserName;
                  string puan = entry.JSONData["p"].ToString();
                  Debug.Log("Rank:" + rank + " Name:" + name + puan);
                  // Rank n from 1 to 10 writes its name to Text n and its score to Text n+10; rank
                  // 3, for example, fills Text3 and Text13. Ranks outside 1 to 10 are ignored, and
                  // if two entries share a rank the later one overwrites the earlier.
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
                      // Rank 10 gets two spaces after the dot instead of four, giving "10.  name".
                      gameController.Text10.text = rank + ".  " + name;
                      gameController.Text20.text = puan;
                  }

              }
          }
          else
          {
              // On error the rows stay blank.
              Debug.Log("Error Retrieving Leaderboard Data...");
          }
      });
    }

}
