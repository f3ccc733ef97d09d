/*
 * Two entry points write "en" board data into the same OyunPanelManager rows. Start finds that
 * manager on the object tagged "Enİyi" and a RegisterPlayer on the object tagged "GameController".
 * birOn asks for ten entries and writes over the rows without blanking them first.
 * OnSelectionChange reacts only to "OnYirmi": it hides the panel object, blanks the rows and asks
 * for twenty entries. Both paths change the rows only inside their Send callbacks, after the
 * calling method has returned.
 */
using UnityEngine;
using TMPro;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;
using GameSparks;

/// <summary>
/// Fills the rows of the OyunPanelManager panel from the "en" leaderboard, either ranks 1 to 10
/// or, through a selection event, ranks 11 to 20.
/// </summary>
public class popup : MonoBehaviour
{
    
    public int ranks;
    OyunPanelManager gameController;
    RegisterPlayer gameController2;
	/// <summary>
	/// Assigned from outside this class; OnSelectionChange deactivates it before it loads ranks 11
	/// to 20.
	/// </summary>
	public GameObject panel;
    void Start()
    {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Enİyi");
        gameController = gameControllerObject.GetComponent<OyunPanelManager>();
        GameObject gameControllerObject2 = GameObject.FindGameObjectWithTag("GameController");
        gameController2 = gameControllerObject2.GetComponent<RegisterPlayer>();
    }
    /// <summary>
    /// The rows are not blanked here, so a row whose rank is missing from the response keeps
    /// whatever it showed before, such as an entry from the 11 to 20 view.
    /// </summary>
    public void birOn()
    {
        new GameSparks.Api.Requests.LeaderboardDataRequest()
       .SetLeaderboardShortCode("en")
       .SetEntryCount(10)
       .Send((response2) => {
           if (!response2.HasErrors)
           {
               Debug.Log("Found Leaderboard Data...");
               foreach (var entry in response2.Data)
               {
                  
                   int rank = (int)entry.Rank;
                   string name = entry.UserName;
                   // The score is the "p" field of the entry's JSON data, turned into text with
                   // ToString.
                   string puan = entry.JSONData["p"].ToString();
                   Debug.Log("Rank:" + rank + " Name:" + name + puan);
                   // Rank n from 1 to 10 goes to Text n and Text n+10, so rank 4 fills Text4 and
                   // Text14. Any other rank is dropped, and a repeated rank overwrites the earlier
                   // one.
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
                       // Only rank 10 uses two spaces after the dot, which matches the two-digit
                       // ranks of the 11 to 20 view.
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
    /// <summary>
    /// Takes the selected item as a string. "OnYirmi" is the only case, so any other value, null
    /// included, does nothing.
    /// </summary>
    void OnSelectionChange(string mSelectedItem)
    {
        switch (mSelectedItem)
        {
            case "OnYirmi":
                // The panel is hidden right away, not in the callback, so it is hidden even when
                // the request later fails.
                panel.SetActive(false);
                // Every row is blanked first, so ranks that do not exist leave no top-ten text.
                gameController.satırlarıTemizle();
                new GameSparks.Api.Requests.LeaderboardDataRequest()
               .SetLeaderboardShortCode("en")
               .SetEntryCount(20)
               .Send((response3) => {
                   if (!response3.HasErrors)
                   {
                       Debug.Log("Found Leaderboard Data...");
                       foreach (var entry in response3.Data)
                       {

                           int rank = (int)entry.Rank;
                           string name = entry.UserName;
                           string puan = entry.JSONData["p"].ToString();
                           Debug.Log("Rank:" + rank + " Name:" + name + puan);
                           // Ranks 11 to 20 reuse the same ten row pairs as ranks 1 to 10, so rank
                           // 11 goes into Text1 and Text11.
                           if (rank == 11)
                           {
                               gameController.Text1.text = rank + ".  " + name;
                               gameController.Text11.text = puan;
                           }
                           if (rank == 12)
                           {
                               gameController.Text2.text = rank + ".  " + name;
                               gameController.Text12.text = puan;
                           }
                           if (rank == 13)
                           {
                               gameController.Text3.text = rank + ".  " + name;
                               gameController.Text13.text = puan;
                           }
                           if (rank == 14)
                           {
                               gameController.Text4.text = rank + ".  " + name;
                               gameController.Text14.text = puan;
                           }
                           if (rank == 15)
                           {
                               gameController.Text5.text = rank + ".  " + name;
                               gameController.Text15.text = puan;
                           }
                           if (rank == 16)
                           {
                               gameController.Text6.text = rank + ".  " + name;
                               gameController.Text16.text = puan;
                           }
                           if (rank == 17)
                           {
                               gameController.Text7.text = rank + ".  " + name;
                               gameController.Text17.text = puan;
                           }
                           if (rank == 18)
                           {
                               gameController.Text8.text = rank + ".  " + name;
                               gameController.Text18.text = puan;
                           }
                           if (rank == 19)
                           {
                               gameController.Text9.text = rank + ".  " + name;
                               gameController.Text19.text = puan;
                           }
                           if (rank == 20)
                           {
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
		        break;
        }
    }
}
