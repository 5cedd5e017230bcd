/// <summary>
/// Holds one hint entry's three strings, filled by HintSetting.GetHintData.
/// </summary>
public class HintSettingBase
{
	public string hintFirst;
	public string hintSecond;
	public string answer;
}
