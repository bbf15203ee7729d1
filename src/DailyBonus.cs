using UnityEngine;
using System.Collections;

public class DailyBonus : MonoBehaviour 
{
	private const string serverPath = "http://game-server.example/LineMania/";

	// Use this for initialization
	void Start () 
	{
		// The stored date must be loaded, or created as today, before a server reply is compared
		// against it.
		DateSaveFile.GetInstance ().CheckGameFile ();
		// When the INFLines setting is on, the time is never requested, so no daily bonus is paid.
		if(!SettingsFile.GetInstance().GetValue<bool>(SettingsFile.KEY_INFLines))
			StartCoroutine (GetTime ());
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Gets the time.
	/// </summary>
	/// <returns>The time.</returns>
	IEnumerator GetTime()
	{
		string url = serverPath + "gettime.php";
		WWW www = new WWW(url);

		yield return www;

		// On a network error nothing is granted; the request runs again the next time this
		// component starts.
		if (string.IsNullOrEmpty (www.error))
			ProcessDate (www.text);
	}

	/// <summary>
	/// Processes the date.
	/// </summary>
	/// <param name="date">Date.</param>
	void ProcessDate(string date)
	{
		// The reply is split into non-empty lines, and the eighth of them must hold the date as
		// day-month-year.
		string [] dateLines = date.Split(new string[]{"\n"},System.StringSplitOptions.RemoveEmptyEntries);
		string[] strdate = dateLines [7].Split (new string[]{"-"}, System.StringSplitOptions.RemoveEmptyEntries);
		int year, month, day;
		day = int.Parse (strdate [0]);
		month = int.Parse (strdate [1]);
		year = int.Parse (strdate [2]);

		int nDays = GetBonusDays (day, month, year, DateSaveFile.GetInstance ().SaveObj.day,
		                         DateSaveFile.GetInstance ().SaveObj.month, DateSaveFile.GetInstance ().SaveObj.year);
		// Example: three days since the stored date adds 75 lines. The stored date moves forward
		// only when a bonus is paid.
		if (nDays > 0) {
			SaveFile.GetInstance().SaveObj.LineStock += 25 * nDays;
			SaveFile.GetInstance().SaveGameFile();
			DateSaveFile.GetInstance().SaveObj.day = day;
			DateSaveFile.GetInstance().SaveObj.month = month;
			DateSaveFile.GetInstance().SaveObj.year = year;
			DateSaveFile.GetInstance().SaveGameFile();
			MsgBox.Show("DailyBonusMsgBox");
		}
	}

	/// <summary>
	/// Gets the bonus days.
	/// </summary>
	/// <returns>The bonus days.</returns>
	/// <param name="day">Day.</param>
	/// <param name="month">Month.</param>
	/// <param name="year">Year.</param>
	/// <param name="old_day">Old day.</param>
	/// <param name="old_month">Old month.</param>
	/// <param name="old_year">Old year.</param>
	int GetBonusDays(int day,int month,int year,int old_day,int old_month,int old_year)
	{
		int days = 0;
		System.DateTime newDate = new System.DateTime (year, month, day);
		System.DateTime oldDate = new System.DateTime (old_year, old_month, old_day);
		System.TimeSpan diff = newDate.Subtract (oldDate);
		// Only whole days count. The same day, or a date before the stored one, gives 0. The cap
		// of 10 limits one claim to 250 lines.
		if (diff.Days >= 1) {
			days = diff.Days;
			if(days > 10)
				days = 10;
		}
		return days;
	}

	/// <summary>
	/// Handles the ok button event.
	/// </summary>
	public void HandleOk()
	{
		MsgBox.Hide("DailyBonusMsgBox");
	}
}
