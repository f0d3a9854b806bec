/*
 * Builds a fixed in-memory list of quiz entries when the component starts, then tells the shared
 * Main component that loading has finished. Start runs once, locates the scene object named
 * "Anchor", fills QuestionList with one QuizQuestionData per entry in a set order, and finally
 * calls SetLoading(false) on that object's Main component. The list is the only state this file
 * builds, and it is public so other components can read it after Start has run. Update is empty,
 * so all the work happens in that single Start pass.
 */
using UnityEngine;
using System.Collections.Generic;

public class SubQuizGame_Created : MonoBehaviour
{
	bool mIsInitialized=false;	
	/// <summary>
	/// The public GameObject fields are exposed to the Unity Inspector and are expected to be
	/// assigned there rather than in this script.
	/// </summary>
	public GameObject mPanelMenuLevelContent;
	public GameObject mPanelChooseLevel;
	
	public GameObject mGridLevel;
	
	Main mMainScript;
	
	/// <summary>
	/// Initialized inline, so the list is non-null even before Start runs. Readers that touch it
	/// earlier see an empty or partial list.
	/// </summary>
	public List<QuizQuestionData> QuestionList = new List<QuizQuestionData>();
	
	// Use this for initialization
	void Start ()
	{
		// GameObject.Find searches the active scene by exact name. If no object named "Anchor"
		// exists, it returns null, and the GetComponent call throws. Start then stops here, so no
		// entries are added and SetLoading(false) is never reached.
		mMainScript = GameObject.Find ("Anchor").GetComponent<Main>();
		// Every entry below receives this same prompt string as its fourth argument, so changing
		// the text here changes it for the whole list at once.
		string q1="What club?";
		// Start only appends and never clears QuestionList, so the order of these Add calls is the
		// list order. Arsenal lands at index 0, Bayer 04 Leverkusen at index 1, and so on.
		// Anything already in the list stays ahead of them.
		QuestionList.Add(new QuizQuestionData(1,5,"arsenal",q1,"Arsenal"));
		QuestionList.Add(new QuizQuestionData(16,4,"leverku",q1,"Bayer 04 Leverkusen"));
		QuestionList.Add(new QuizQuestionData(3,3,"cardiff",q1,"Cardiff City"));
		QuestionList.Add(new QuizQuestionData(4,7,"chelsea",q1,"Chelsea"));
		QuestionList.Add(new QuizQuestionData(13,8,"roma",q1,"Roma"));
		QuestionList.Add(new QuizQuestionData(7,6,"barca",q1,"Barcelona"));
		QuestionList.Add(new QuizQuestionData(6,8,"everton",q1,"Everton"));
		// The third argument is passed exactly as written, including capital letters. Here it is
		// "Celtic", while most other entries use lowercase. Whatever consumes that string receives
		// it unchanged.
		QuestionList.Add(new QuizQuestionData(12,5,"Celtic",q1,"Celtic"));
		QuestionList.Add(new QuizQuestionData(12,4,"inter",q1,"Intermilan"));
		QuestionList.Add(new QuizQuestionData(8,5,"hull",q1,"Hull City"));
		QuestionList.Add(new QuizQuestionData(9,8,"livo",q1,"Liverpool"));
		QuestionList.Add(new QuizQuestionData(10,5,"manutd",q1,"Manchester United"));
		QuestionList.Add(new QuizQuestionData(11,7,"mc",q1,"Manchester City"));
		QuestionList.Add(new QuizQuestionData(14,2,"south",q1,"Southampton"));
		QuestionList.Add(new QuizQuestionData(11,5,"psg",q1,"Paris Saint-Germain F.C."));
		
		
		// Entries for national teams, such as Portugal, are mixed in with club entries in the same
		// list. Nothing in this file separates the two groups.
		QuestionList.Add(new QuizQuestionData(15,4,"portugal1",q1,"Portugal"));
		// Numeric pairs are not unique across entries. Dundee FC passes 13 and 8, the same pair as
		// Roma, so neither number can be used as a key for a single entry.
		QuestionList.Add(new QuizQuestionData(13,8,"Dundee_FC",q1,"Dundee FC"));
		QuestionList.Add(new QuizQuestionData(14,13,"Falkirk_FC",q1,"Falkirk FC"));
		
		 
		   
		QuestionList.Add(new QuizQuestionData(16,14,"milan",q1,"Milan"));
		QuestionList.Add(new QuizQuestionData(11,17,"napoli",q1,"Napoli"));
		// Parma and Anzhi Makhachkala both pass 12 and 8, which shows again that the integer pair
		// can repeat.
		QuestionList.Add(new QuizQuestionData(12,8,"parma",q1,"Parma"));
		QuestionList.Add(new QuizQuestionData(6,12,"200px-PFK_CSKA",q1,"CSKA Moscow"));
	   
		
		QuestionList.Add(new QuizQuestionData(7,14,"250px-PSV_Eindhoven",q1,"PSV Eindhoven"));
		
		QuestionList.Add(new QuizQuestionData(15,12,"holland1",q1,"Holland"));
		QuestionList.Add(new QuizQuestionData(16,13,"honduras",q1,"Honduras"));
		
		
		QuestionList.Add(new QuizQuestionData(5,12,"ajacio",q1,"AC Ajaccio"));
		QuestionList.Add(new QuizQuestionData(6,14,"bastia",q1,"SC Bastia"));
		
		
		
		
		
		// Across the whole list, the first integer always falls between 1 and 16, and the second
		// falls between 2 and 40.
		QuestionList.Add(new QuizQuestionData(15,8,"italy1",q1,"Italy"));
		QuestionList.Add(new QuizQuestionData(8,7,"480px-Feyenoord",q1,"Feyenoord"));
		
		// Third arguments may contain underscores, hyphens, digits and spaces. Here the value is
		// "Anzhi_Makhachkala", and elsewhere it is "new zealand1" or "200px-PFK_CSKA". Code that
		// reads this value must accept such characters.
		QuestionList.Add(new QuizQuestionData(12,8,"Anzhi_Makhachkala",q1,"Anzhi Makhachkala"));
		QuestionList.Add(new QuizQuestionData(13,14,"Boca_Juniors",q1,"Boca Juniors"));
		QuestionList.Add(new QuizQuestionData(14,18,"EscudoRiverPlate",q1,"River Plate"));
		QuestionList.Add(new QuizQuestionData(15,8,"FC_Porto",q1,"FC PORTO"));
		
		
		QuestionList.Add(new QuizQuestionData(16,9,"usa",q1,"USA"));
		
		QuestionList.Add(new QuizQuestionData(1,9,"swansea",q1,"Swansea City"));
		QuestionList.Add(new QuizQuestionData(2,8,"tth",q1,"Tottenham Hotspur"));
		
		QuestionList.Add(new QuizQuestionData(13,7,"hannover",q1,"Hannover 96"));
		QuestionList.Add(new QuizQuestionData(16,18,"FC_Shakhtar_Donetsk",q1,"FC Shakhtar Donetsk"));
		
		QuestionList.Add(new QuizQuestionData(11,7,"Sao_paulo_fc",q1,"Sao Paolo"));
		
		QuestionList.Add(new QuizQuestionData(12,13,"SL_Benfica",q1,"S.L. Benfica"));
		QuestionList.Add(new QuizQuestionData(13,17,"Sport_Club_Corinthians_Paulista_Logo",q1,"Corinthians"));
		
		
		QuestionList.Add(new QuizQuestionData(14,12,"Zenit_2013_arrow",q1,"FC Zenit Saint Petersburg"));
		
		
		
		
		
		
		
		QuestionList.Add(new QuizQuestionData(15,13,"argentina1",q1,"Argentina"));
		
		
		QuestionList.Add(new QuizQuestionData(16,8,"australia1",q1,"Australia"));
		
		
		
		QuestionList.Add(new QuizQuestionData(15,9,"belgium1",q1,"Belgium"));
		
		
		QuestionList.Add(new QuizQuestionData(15,7,"valle",q1,"Rayo Vallecano"));
		QuestionList.Add(new QuizQuestionData(16,18,"villareal",q1,"Villarreal"));
		QuestionList.Add(new QuizQuestionData(5,13,"150px-Aberdeen_FC_logo",q1,"Aberdeen FC"));
		QuestionList.Add(new QuizQuestionData(15,7,"england1",q1,"England"));
		QuestionList.Add(new QuizQuestionData(16,8,"france1",q1,"France"));
		QuestionList.Add(new QuizQuestionData(15,13,"germany1",q1,"Germany"));
		QuestionList.Add(new QuizQuestionData(16,8,"greece1",q1,"Greece"));
		QuestionList.Add(new QuizQuestionData(16,18,"japan1",q1,"Japan"));
		// The third argument contains a space here, so any consumer that splits or trims this
		// string would change it.
		QuestionList.Add(new QuizQuestionData(16,12,"new zealand1",q1,"New Zealand"));
		QuestionList.Add(new QuizQuestionData(16,13,"russia",q1,"Russia"));
		QuestionList.Add(new QuizQuestionData(16,8,"south korea1",q1,"South Korea"));
		
		
		QuestionList.Add(new QuizQuestionData(15,14,"KilmarnockLogo",q1,"Kilmarnock"));
		QuestionList.Add(new QuizQuestionData(16,18,"Rangers_FC",q1,"Rangers FC"));
		QuestionList.Add(new QuizQuestionData(5,14,"170px-AZ_Alkmaar",q1,"AZ Alkmaar"));
		QuestionList.Add(new QuizQuestionData(16,13,"sunderland",q1,"Sunderland"));
		QuestionList.Add(new QuizQuestionData(15,8,"spain1",q1,"Spain"));
		QuestionList.Add(new QuizQuestionData(16,17,"swiss",q1,"Swiss"));
		QuestionList.Add(new QuizQuestionData(14,14,"hertha",q1,"Hertha BSC"));
		QuestionList.Add(new QuizQuestionData(3,12,"westbrom",q1,"West Bromwich Albion"));
		QuestionList.Add(new QuizQuestionData(4,21,"wsthm",q1,"West Ham United"));
		QuestionList.Add(new QuizQuestionData(15,27,"stoke",q1,"Stoke City"));
		// "atl madr" is another third argument with an internal space, and it is passed unchanged.
		QuestionList.Add(new QuizQuestionData(6,10,"atl madr",q1,"Atletico Madrid"));
		QuestionList.Add(new QuizQuestionData(8,16,"betis",q1,"Real Betis"));
		QuestionList.Add(new QuizQuestionData(9,11,"bilbao",q1,"Atletic Bilbao"));
		QuestionList.Add(new QuizQuestionData(10,15,"celta",q1,"Celta Vigo"));
		QuestionList.Add(new QuizQuestionData(9,28,"evian",q1,"Evian Thonon Gaillard F.C"));
		QuestionList.Add(new QuizQuestionData(10,22,"lorient",q1,"FC Lorient"));
		QuestionList.Add(new QuizQuestionData(11,15,"losc",q1,"Lille OSC"));
		QuestionList.Add(new QuizQuestionData(12,21,"lyon",q1,"Olympique Lyonnais"));
		QuestionList.Add(new QuizQuestionData(12,27,"marsseh",q1,"Olympique de Marseille"));
		QuestionList.Add(new QuizQuestionData(13,10,"monaco",q1,"AS Monaco"));
		QuestionList.Add(new QuizQuestionData(9,15,"481px-Galatasaray_Sports_Club_Logo",q1,"Galatasaray SK"));
		QuestionList.Add(new QuizQuestionData(10,17,"565px-Olympiakos4",q1,"Olympiacos F.C"));
		QuestionList.Add(new QuizQuestionData(11,11,"Ajax_Amsterdam",q1,"Ajax Armsterdam"));
		QuestionList.Add(new QuizQuestionData(14,27,"saint ettiene",q1,"AS Saint-Etienne"));
		QuestionList.Add(new QuizQuestionData(15,9,"sochauzx",q1,"FC Sochaux-Montbeliard"));
		QuestionList.Add(new QuizQuestionData(15,16,"toulose",q1,"Toulouse FC"));
		QuestionList.Add(new QuizQuestionData(16,11,"valenciennes",q1,"Valenciennes"));
		QuestionList.Add(new QuizQuestionData(5,15,"ausburg",q1,"FC Augsburg"));
		// The fifth argument holds the readable name used for the entry, and it can differ a great
		// deal from the short third argument. Here the two are "bayern" and "Bayern Munchen".
		QuestionList.Add(new QuizQuestionData(6,23,"bayern",q1,"Bayern Munchen"));
		QuestionList.Add(new QuizQuestionData(7,22,"borussia",q1,"Borussia Monchengladbach"));
		QuestionList.Add(new QuizQuestionData(8,28,"dortmund",q1,"Borussia Dortmund"));
		QuestionList.Add(new QuizQuestionData(7,27,"fulham",q1,"Fulham"));
		QuestionList.Add(new QuizQuestionData(9,15,"eintract",q1,"Eintracht Braunschweig"));
		QuestionList.Add(new QuizQuestionData(10,20,"frankfrut",q1,"Eintracht Frankfurt"));
		QuestionList.Add(new QuizQuestionData(11,15,"freiburg",q1,"SC Freiburg"));
		QuestionList.Add(new QuizQuestionData(12,15,"hamburg",q1,"Hamburg"));
		QuestionList.Add(new QuizQuestionData(11,9,"180px-Inverness_Caledonian_Thistle",q1,"Inverness Caledonian Thistle"));
		QuestionList.Add(new QuizQuestionData(12,21,"200px-Dundee_United_FC_logo",q1,"Dundee United FC"));
		QuestionList.Add(new QuizQuestionData(13,16,"200px-Hamilton_Academical_FC_l",q1,"Hamilton Academical FC"));
		QuestionList.Add(new QuizQuestionData(15,11,"hoffenheim",q1,"TSG 1899 Hoffenheim"));
		QuestionList.Add(new QuizQuestionData(13,16,"norwich",q1,"Norwich City"));
		QuestionList.Add(new QuizQuestionData(14,27,"sttugart",q1,"VfB Stuttgart"));
		QuestionList.Add(new QuizQuestionData(15,17,"werder",q1,"SV Werder Bremen"));
		QuestionList.Add(new QuizQuestionData(16,8,"wolfbu",q1,"VfL Wolfsburg"));
		// The integer pairs do not follow list order. Atalanta passes 5 and 21 right after VfL
		// Wolfsburg's 16 and 8, so code that needs the entries in a particular order must sort
		// them itself.
		QuestionList.Add(new QuizQuestionData(5,21,"ata",q1,"Atalanta"));
		QuestionList.Add(new QuizQuestionData(6,22,"bolog",q1,"Bologna"));
		QuestionList.Add(new QuizQuestionData(7,21,"cag",q1,"Cagliari"));
		QuestionList.Add(new QuizQuestionData(14,22,"200px-Heart_of_Midlothian_FC",q1,"Heart of Midlothian FC"));
		QuestionList.Add(new QuizQuestionData(15,22,"200px-Livingston_FC",q1,"Livingston FC"));
		QuestionList.Add(new QuizQuestionData(8,11,"cat",q1,"Catania"));
		QuestionList.Add(new QuizQuestionData(9,21,"chievo",q1,"Chievo"));
		QuestionList.Add(new QuizQuestionData(10,15,"fio",q1,"Fiorentina"));
		QuestionList.Add(new QuizQuestionData(11,28,"genoa",q1,"Genoa"));
		QuestionList.Add(new QuizQuestionData(2,22,"aston villa",q1,"Aston Villa"));
		
		QuestionList.Add(new QuizQuestionData(13,27,"juve",q1,"Juventus"));
		QuestionList.Add(new QuizQuestionData(14,28,"laz",q1,"Lazio"));
		QuestionList.Add(new QuizQuestionData(15,21,"livorno",q1,"Livorno"));
		
		
		
		QuestionList.Add(new QuizQuestionData(5,18,"cp",q1,"Crystal Palace"));
		
		QuestionList.Add(new QuizQuestionData(14,23,"samp",q1,"Sampdoria"));
		
		QuestionList.Add(new QuizQuestionData(14,11,"granada",q1,"Granada"));
		QuestionList.Add(new QuizQuestionData(15,11,"leva",q1,"Levante"));
		QuestionList.Add(new QuizQuestionData(16,26,"madrid",q1,"Real Madrid"));
		QuestionList.Add(new QuizQuestionData(15,10,"sassuolo",q1,"Sassuolo"));
		QuestionList.Add(new QuizQuestionData(16,25,"torino",q1,"Torino"));
		QuestionList.Add(new QuizQuestionData(15,33,"udin",q1,"Udinese"));
		QuestionList.Add(new QuizQuestionData(16,10,"verona",q1,"Hellas Verona"));
		QuestionList.Add(new QuizQuestionData(5,32,"alme",q1,"UD Almeria"));
		
		
		
		// Mexico passes 1 and 10, but Arsenal and Swansea City already use a first integer of 1.
		// Several entries therefore share the low end of that range.
		QuestionList.Add(new QuizQuestionData(1,10,"mexico",q1,"Mexico"));
		QuestionList.Add(new QuizQuestionData(2,18,"nigeria",q1,"Nigeria"));
		
		QuestionList.Add(new QuizQuestionData(4,39,"uruguay1",q1,"Uruguay"));
		
		QuestionList.Add(new QuizQuestionData(9,18,"costarica1",q1,"Costa Rica"));
		
		// Colombia passes 40, the largest second integer in the list. Uruguay and Croatia follow
		// with 39.
		QuestionList.Add(new QuizQuestionData(10,40,"colombia1",q1,"Colombia"));
		
		QuestionList.Add(new QuizQuestionData(11,18,"mainz",q1,"Mainz 05"));
		QuestionList.Add(new QuizQuestionData(12,18,"n",q1,"FC Nurnberg"));
		QuestionList.Add(new QuizQuestionData(13,32,"schakle",q1,"Schalke 04"));
		QuestionList.Add(new QuizQuestionData(11,32,"elche",q1,"Elche"));
		QuestionList.Add(new QuizQuestionData(12,11,"espanyol",q1,"Espanyol"));
		
		QuestionList.Add(new QuizQuestionData(13,24,"getafe",q1,"Getafe CF"));
		
		QuestionList.Add(new QuizQuestionData(14,33,"montpellie",q1,"Montpellier HSC"));
		QuestionList.Add(new QuizQuestionData(15,10,"nantes",q1,"FC Nantes"));
		QuestionList.Add(new QuizQuestionData(16,18,"nice",q1,"OGC Nice"));
		QuestionList.Add(new QuizQuestionData(7,25,"bordeaux",q1,"FC Girondins de Bordeaux"));
		QuestionList.Add(new QuizQuestionData(8,16,"eag",q1,"En Avant de Guingamp"));
		QuestionList.Add(new QuizQuestionData(11,10,"malaga",q1,"Malaga"));
		QuestionList.Add(new QuizQuestionData(12,18,"osa",q1,"Osasuna"));
		QuestionList.Add(new QuizQuestionData(13,17,"sevilla",q1,"Sevilla"));
		QuestionList.Add(new QuizQuestionData(14,26,"sociedad",q1,"Real Sociedad"));
		QuestionList.Add(new QuizQuestionData(15,19,"valen",q1,"Valencia"));
		QuestionList.Add(new QuizQuestionData(12,24,"reims",q1,"Stade de Reims"));
		QuestionList.Add(new QuizQuestionData(13,11,"rennais",q1,"Stade Rennais FC"));
		QuestionList.Add(new QuizQuestionData(16,19,"valla",q1,"Real Valladolid"));
		
		
		
		// The remaining Add calls continue appending to the end of the list, so their indexes
		// follow after every earlier entry.
		QuestionList.Add(new QuizQuestionData(6,32,"150px-Dunfermline_Athletic_FC",q1,"Dunfermline Athletic FC"));
		QuestionList.Add(new QuizQuestionData(7,19,"150px-GretnaFC_crest",q1,"Gretna FC"));
		
		QuestionList.Add(new QuizQuestionData(16,33,"bosnia1",q1,"Bosnia"));
		QuestionList.Add(new QuizQuestionData(15,31,"brazil1",q1,"Brazil"));
		
		QuestionList.Add(new QuizQuestionData(10,18,"150px-StJohnstoneFC_crest",q1,"St Johnstone FC"));
		QuestionList.Add(new QuizQuestionData(16,13,"200px-Partick_Thistle_FC",q1,"Partick Thistle FC"));
		
		QuestionList.Add(new QuizQuestionData(16,26,"chile1",q1,"Chile"));
		
		QuestionList.Add(new QuizQuestionData(15,38,"cameroon1",q1,"Cameroon"));
		
		QuestionList.Add(new QuizQuestionData(16,39,"croatia1",q1,"Croatia"));
		
		QuestionList.Add(new QuizQuestionData(8,25,"150px-Hibernian_FC",q1,"Hibernian FC"));
		QuestionList.Add(new QuizQuestionData(9,26,"150px-Ross_County_FC",q1,"Ross County FC"));
		QuestionList.Add(new QuizQuestionData(11,32,"200px-St_Mirren_FC",q1,"St Mirren FC"));
		// Newcastle United is the last entry added, so it ends up at the highest index.
		QuestionList.Add(new QuizQuestionData(12,19,"newcastle",q1,"Newcastle United"));
		
		
		
		
		

		// This call runs only after every Add above has finished, so a reader that waits for the
		// loading flag to clear sees the full list. It looks up "Anchor" again instead of using
		// mMainScript, and it fails the same way if that object is missing.
		GameObject.Find ("Anchor").GetComponent<Main>().SetLoading(false);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
}
