/*
 * Turns an object's name into tallies on the shared levelScript: each recognised name adds one to
 * a single counter, or one each to two counters when the name joins a base kind and a suffix with
 * an underscore. The names all end in "(Clone)", the suffix Unity appends to objects created by
 * Instantiate, so matching uses the instance name exactly as Unity sets it. Names that match no
 * case change nothing, and every counter lives on levelScript, so callers must have it assigned
 * before calling.
 */
using UnityEngine;
public partial class BrickScript : MonoBehaviour
{
	/// <summary>
	/// Being virtual, a subclass can override the mapping. Each call counts one object, so calling
	/// twice for the same object counts it twice.
	/// </summary>
	public virtual void NumberAdd(string ObName){
		// Matching is exact and case-sensitive on the whole string. A null or unknown name, or one
		// without the "(Clone)" suffix, matches no case and falls out with no counter changed,
		// because there is no default branch.
		switch(ObName){
		case "Bell(Clone)":
			// Reads the current value and stores it plus one, so the counter rises by exactly one
			// per matching call.
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Black(Clone)":
			this.levelScript.Black_Number = levelScript.Black_Number+1;
			break;
		case "Bumb(Clone)":
			this.levelScript.Bumb_Number = levelScript.Bumb_Number+1;
			break;
		// The two fan directions keep separate counters, and the counter names drop the underscore
		// that the object names carry.
		case "Fan_L(Clone)":
			this.levelScript.FanL_Number = levelScript.FanL_Number+1;
			break;
		case "Fan_R(Clone)":
			this.levelScript.FanR_Number = levelScript.FanR_Number+1;
			break;
		case "Green(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			break;
		// Compound names bump the base counter and the suffix counter together. For example,
		// "Green_Bell(Clone)" adds one to Green_Number and one to Bell_Number, so Bell_Number also
		// rises for plain "Bell(Clone)" objects.
		case "Green_Bell(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Green_Gold(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Green_Green(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		// The gem suffix chooses the gem counter: "Green_Red(Clone)" adds one to Green_Number and
		// one to RedGem_Number, the same gem counter that the Red, Rock, Sand, Soil and Valcon
		// families use.
		case "Green_Red(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		// The Green family lists Bell, Gold, Green, Red and Silver suffixes only, so a
		// "Green_Blue(Clone)" name would match nothing here and leave every counter unchanged.
		case "Green_Silver(Clone)":
			this.levelScript.Green_Number = levelScript.Green_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		case "GunPowder(Clone)":
			this.levelScript.GunPowder_Number = levelScript.GunPowder_Number+1;
			break;
		case "Hourglass(Clone)":
			this.levelScript.Hourglass_Number = levelScript.Hourglass_Number+1;
			break;
		case "Ice(Clone)":
			this.levelScript.Ice_Number = levelScript.Ice_Number+1;
			break;
		case "Love(Clone)":
			this.levelScript.Love_Number = levelScript.Love_Number+1;
			break;
		// From here the Red family mirrors the pattern with a Blue suffix as well: Red_Number
		// rises for all seven Red names, and a second counter rises for all but the plain one.
		case "Red(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			break;
		case "Red_Bell(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Red_Blue(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.BlueGem_Number = levelScript.BlueGem_Number+1;
			break;
		case "Red_Gold(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Red_Green(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		case "Red_Red(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		case "Red_Silver(Clone)":
			this.levelScript.Red_Number = levelScript.Red_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		// Rock names follow the same seven-way layout as Red, with Rock_Number always increased
		// and the suffix counter chosen by the part after the underscore.
		case "Rock(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			break;
		case "Rock_Bell(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Rock_Blue(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.BlueGem_Number = levelScript.BlueGem_Number+1;
			break;
		case "Rock_Gold(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Rock_Green(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		case "Rock_Red(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		case "Rock_Silver(Clone)":
			this.levelScript.Rock_Number = levelScript.Rock_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		// Sand names use the same seven-way layout, adding to Sand_Number plus the counter named
		// by the suffix.
		case "Sand(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			break;
		case "Sand_Bell(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Sand_Blue(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.BlueGem_Number = levelScript.BlueGem_Number+1;
			break;
		case "Sand_Gold(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Sand_Green(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		case "Sand_Red(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		case "Sand_Silver(Clone)":
			this.levelScript.Sand_Number = levelScript.Sand_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		// Soil names use the same seven-way layout, adding to Soil_Number plus the counter named
		// by the suffix.
		case "Soil(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			break;
		case "Soil_Bell(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Soil_Blue(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.BlueGem_Number = levelScript.BlueGem_Number+1;
			break;
		case "Soil_Gold(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Soil_Green(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		case "Soil_Red(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		case "Soil_Silver(Clone)":
			this.levelScript.Soil_Number = levelScript.Soil_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		// Each star variant has its own counter, so the three are never added together here.
		case "Star1(Clone)":
			this.levelScript.Star1_Number = levelScript.Star1_Number+1;
			break;
		case "Star2(Clone)":
			this.levelScript.Star2_Number = levelScript.Star2_Number+1;
			break;
		case "Star3(Clone)":
			this.levelScript.Star3_Number = levelScript.Star3_Number+1;
			break;
		// These single-kind objects each add one to only their own counter and never to a gem or
		// bell counter.
		case "ThunderBall(Clone)":
			this.levelScript.ThunderBall_Number = levelScript.ThunderBall_Number+1;
			break;
		case "ToxicBall(Clone)":
			this.levelScript.ToxicBall_Number = levelScript.ToxicBall_Number+1;
			break;
		case "Treasure(Clone)":
			this.levelScript.Treasure_Number = levelScript.Treasure_Number+1;
			break;
		// Valcon names use the same seven-way layout as Red, Rock, Sand and Soil, adding to
		// Valcon_Number in every branch.
		case "Valcon(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			break;
		case "Valcon_Bell(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.Bell_Number = levelScript.Bell_Number+1;
			break;
		case "Valcon_Blue(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.BlueGem_Number = levelScript.BlueGem_Number+1;
			break;
		case "Valcon_Gold(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.GoldGem_Number = levelScript.GoldGem_Number+1;
			break;
		case "Valcon_Green(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.GreenGem_Number = levelScript.GreenGem_Number+1;
			break;
		case "Valcon_Red(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.RedGem_Number = levelScript.RedGem_Number+1;
			break;
		// The last case adds to Valcon_Number and SilverGem_Number. After it the switch ends with
		// no fallback, so any later-added object kind needs its own case before it is counted.
		case "Valcon_Silver(Clone)":
			this.levelScript.Valcon_Number = levelScript.Valcon_Number+1;
			this.levelScript.SilverGem_Number = levelScript.SilverGem_Number+1;
			break;
		}
	}
}
