/*
 * Fills the shared leaderboard rows with the top ten of the achievement board "basLed1" when its
 * button is pressed. It follows the same pattern as the yesterday view: count an ad click,
 * retitle, hide this view's button, clear the rows, then fill them from the asynchronous response.
 */
using UnityEngine;
using UnityEngine.UI;
using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;



public class panelAçBaşarı : MonoBehaviour {
	private OyunPanelManager gameController;
	private RegisterPlayer gameController2;

	/// <summary>
	/// Tags "Enİyi" and "GameController" must each be on an object holding the expected component,
	/// or the lookups here fail before any click.
	/// </summary>
	void Start () {
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag("Enİyi");
		gameController =gameControllerObject.GetComponent<OyunPanelManager>();
    GameObject gameControllerObject2 = GameObject.FindGameObjectWithTag("GameController");
    gameController2 =gameControllerObject2.GetComponent<RegisterPlayer>();
	}

	public void Click() {
    gameController2.reklamSayaç+=1;
    gameController2.Reklam();
    gameController.başlık.text = "Başarı Sıralaması";
    gameController.eniyiButon.SetActive(true);
    gameController.bugünButon.SetActive(true);
    gameController.başarıButon.SetActive(false);
    gameController.dünButon.SetActive(true);

    gameController.satırlarıTemizle();





    new GameSparks.Api.Requests.LeaderboardDataRequest()
         .SetLeaderboardShortCode("basLed1")
         .SetEntryCount( 10 )
         .Send( ( response ) => {
         if (!response.HasErrors)
         {
             Debug.Log("Found Leaderboard Data...");
             foreach (var entry in response.Data)
							{
								int rank = (int)(entry.Rank) ;
									 string name = entry.UserName;
									 // Reads the "bp" and "sev" values from each entry's JSON
									 // data.
									 string BaşarıPuanı = entry.JSONData["bp"].ToString();
									 string Seviye = entry.JSONData["sev"].ToString();


									 Debug.Log("Rank:" + rank + " Name:" + name + BaşarıPuanı);

									 // The right-hand column combines both values as "level
									 // (points)". For example, sev 4 and bp 350 give "4 (350)" in
									 // Text11 for rank 1.
									 if(rank==1){
											 gameController.Text1.text = rank+".    "+name;
											 gameController.Text11.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==2){
											 gameController.Text2.text = rank+".    "+name;
											 gameController.Text12.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==3){
											 gameController.Text3.text = rank+".    "+name;
											 gameController.Text13.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==4){
											 gameController.Text4.text = rank+".    "+name;
											 gameController.Text14.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==5){
											 gameController.Text5.text = rank+".    "+name;
											 gameController.Text15.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==6){
											 gameController.Text6.text = rank+".    "+name;
											 gameController.Text16.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==7){
											 gameController.Text7.text = rank+".    "+name;
											 gameController.Text17.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==8){
											 gameController.Text8.text = rank+".    "+name;
											 gameController.Text18.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==9){
											 gameController.Text9.text = rank+".    "+name;
											 gameController.Text19.text = Seviye + " (" +BaşarıPuanı+")";
									 }
									 if(rank==10){
											 gameController.Text10.text = rank+".  "+name;
											 gameController.Text20.text = Seviye + " (" +BaşarıPuanı+")";
									 }
							 }
         }
         else {Debug.Log("Error Retrieving Leaderboard Data...");}
     });
}
}
