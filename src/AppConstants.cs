/*
 * Defines the string keys that other scripts share for locks, recipes, currency, settings and
 * activities. The level keys match the names that GamePlay and Level_Selection build as "level"
 * plus a number for PlayerPrefsX. In those names, false means unlocked.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {	

    //Game Locks
    public const string Car2 = "car2";
    public const string Car3 = "car3";
    public const string Car4 = "car4";

    /// <summary>
    /// Level1 to Level12 are the same strings as "level"+n. GamePlay writes false under the next
    /// level's key when a level is finished, and Level_Selection reads each key with a default of
    /// true.
    /// </summary>
    public const string Level1 = "level1";
    public const string Level2 = "level2";
    public const string Level3 = "level3";
    public const string Level4 = "level4";
	public const string Level5 = "level5";
	public const string Level6 = "level6";
	public const string Level7 = "level7";
	public const string Level8 = "level8";
	public const string Level9 = "level9";
	public const string Level10 = "level10";
	public const string Level11 = "level11";
	public const string Level12 = "level12";

	//Recipes
	public const string omelete = "omelete";
    /// <summary>
    /// Recipe keys are plain lowercase names. The cupcake keys start with an underscore because a
    /// C# identifier cannot begin with a digit.
    /// </summary>
    public const string lasagne = "lasagne";
    public const string pasta = "pasta";
    public const string sub = "sub";
    public const string egg = "egg";
    public const string pancake = "pancake";
	public const string breadsticks = "breadsticks";
    public const string applepie = "applepie";
    public const string cola = "cola";
    public const string jamslice = "jamslice";
    public const string strawberryshake = "strawberryshake";
	public const string strawberryshake2 = "strawberryshake2";
    public const string waffles = "waffles";
    public const string cookie = "cookie";
    public const string candy = "candy";
    public const string cake = "cake";
	public const string _1cupcake = "_1cupcake";
	public const string _2cupcake = "_2cupcake";
	public const string _3cupcake = "_3cupcake";
	public const string _5cupcake = "_5cupcake";
	public const string _7cupcake = "_7cupcake";
	public const string _8cupcake = "_8cupcake";
	public const string _9cupcake = "_9cupcake";

    /// <summary>
    /// Keys for the stored currency, the rating dialog, the ad-free purchase and the buy-all
    /// purchase. The value of Buy_All_Countiong is spelled as it stands.
    /// </summary>
    public const string Currency = "currency";
	public const string RATING_DIALOG = "rating_dialog";
	public const string CHECK_ADS_FREE = "removeads";
	public const string Buy_All_Countiong = "All_Countiong";

	/// <summary>
	/// Keys for the six activities, the gameplay tutorial flag and the first-run flag.
	/// </summary>
	public const string Activity1 = "activity1";
	public const string Activity2 = "activity2";
	public const string Activity3 = "activity3";
	public const string Activity4 = "activity4";
	public const string Activity5 = "activity5";
	public const string Activity6 = "activity6";
	public const string GamePlay_Tutorial= "game_tutorial";
	public const string IS_FIRST_TIME = "isFirstTime";


}
