/*
 * Fills the shared leaderboard rows with yesterday's top ten from the daily board when its button
 * is pressed. It finds OyunPanelManager by the "Enİyi" tag and RegisterPlayer by the
 * "GameController" tag in Start, so Click must not run before Start.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using DateTime = System.DateTime;


public class PanelAçDün : MonoBehaviour {
    private RegisterPlayer gameController2;
    private DateTime dt1;
    /// <summary>
    /// Both times are taken when the component is created; Click takes "yesterday" again, so it
    /// moves after midnight.
    /// </summary>
    private DateTime today = DateTime.UtcNow;
    private DateTime dt = DateTime.UtcNow;
    public string dd;
    private OyunPanelManager gameController;
	// Use this for initialization
	void Start () {
        GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Enİyi");
        gameController =gameControllerObject.GetComponent<OyunPanelManager>();
    GameObject gameControllerObject2 = GameObject.FindGameObjectWithTag("GameController");
    gameController2 =gameControllerObject2.GetComponent<RegisterPlayer>();
    // Yesterday as an eight-digit UTC string. Click computes it again, so this value is only the
    // initial one.
    dt1 = dt.AddDays(-1);
		dd = dt1.ToString("yyyyMMdd");


	}

	/// <summary>
	/// Counts the click toward RegisterPlayer's ad counter and calls Reklam. It then sets the title
	/// and hides only the "yesterday" button, so the other three views stay reachable.
	/// </summary>
	public void Click() {
    gameController2.reklamSayaç+=1;
    gameController2.Reklam();
    gameController.başlık.text = "Dünün En İyileri";
    gameController.eniyiButon.SetActive(true);
    gameController.bugünButon.SetActive(true);
    gameController.başarıButon.SetActive(true);
    gameController.dünButon.SetActive(false);

    // The rows are cleared before the request is sent, because the callback writes only the rows
    // whose ranks come back.
    gameController.satırlarıTemizle();




      dd = DateTime.UtcNow.AddDays(-1).ToString("yyyyMMdd");
      today = new System.DateTime(today.Year, today.Month, today.Day);
      int timestamp = (int)today.Subtract(new System.DateTime(1970, 1, 1)).TotalSeconds;



    // Asks for the first ten entries of "day1.day." plus yesterday's date. The response arrives
    // asynchronously and is handled in the callback.
    new GameSparks.Api.Requests.LeaderboardDataRequest()
         .SetLeaderboardShortCode("day1.day."+dd)
         .SetEntryCount( 10 )
         .Send( ( response ) => {
         if (!response.HasErrors)
         {
             Debug.Log("Found Leaderboard Data...");
             foreach (var entry in response.Data)
             		{
             			// Each entry's rank picks its row. Rank 3, for example, writes "3.
             			// name" into Text3 and the "p" value into Text13. Ranks outside 1 to 10
             			// are not shown.
             			int rank = (int)(entry.Rank) ;
             				 string name = entry.UserName;
                     string puan = entry.JSONData["p"].ToString();

             				 Debug.Log("Rank:" + rank + " Name:" + name + puan);

             				 if(rank==1){
             						 gameController.Text1.text = rank+".    "+name;
                         gameController.Text11.text = puan;
             				 }
             				 if(rank==2){
             						 gameController.Text2.text = rank+".    "+name;
                         gameController.Text12.text = puan;
             				 }
             				 if(rank==3){
             						 gameController.Text3.text = rank+".    "+name;
                         gameController.Text13.text = puan;
             				 }
             				 if(rank==4){
             						 gameController.Text4.text = rank+".    "+name;
                         gameController.Text14.text = puan;
             				 }
             				 if(rank==5){
             						 gameController.Text5.text = rank+".    "+name;
                         gameController.Text15.text = puan;
             				 }
             				 if(rank==6){
             						 gameController.Text6.text = rank+".    "+name;
                         gameController.Text16.text = puan;
             				 }
             				 if(rank==7){
             						 gameController.Text7.text = rank+".    "+name;
                         gameController.Text17.text = puan;
             				 }
             				 if(rank==8){
             						 gameController.Text8.text = rank+".    "+name;
                         gameController.Text18.text = puan;
             				 }
             				 if(rank==9){
             						 gameController.Text9.text = rank+".    "+name;
                         gameController.Text19.text = puan;
             				 }
             				 if(rank==10){
             						 // Rank 10 is written with two spaces after the dot, where the
             						 // other ranks get four.
             						 gameController.Text10.text = rank+".  "+name;
                         gameController.Text20.text = puan;
             				 }
             		 }
         }
         else {Debug.Log("Error Retrieving Leaderboard Data...");}
     });
}
}
