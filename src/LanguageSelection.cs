/// <summary>
/// Fills the attached popup list with Localization's known languages, selects the current one, and
/// writes the user's pick back to Localization.language. Refresh runs from Start and on each later
/// enable; the change handler is hooked once in Start.
/// </summary>
[UnityEngine.RequireComponent(typeof(UIPopupList)), UnityEngine.AddComponentMenu("NGUI/Interaction/Language Selection")]
public class LanguageSelection : UnityEngine.MonoBehaviour
{
	private UIPopupList mList;

	private bool mStarted;

	private void Awake()
	{
		this.mList = base.GetComponent<UIPopupList>();
	}

	private void Start()
	{
		this.mStarted = true;
		Refresh();
		EventDelegate.Add(this.mList.onChange, OnSelectionChange);
	}

	private void OnEnable()
	{
		// The first OnEnable runs before Start, so this skips it and leaves that refresh to Start.
		if (this.mStarted)
		{
			Refresh();
		}
	}

	public void Refresh()
	{
		if (this.mList != null && Localization.knownLanguages != null)
		{
			// Clearing first keeps repeated refreshes from duplicating items.
			this.mList.Clear();
			for (int i = 0; i < Localization.knownLanguages.Length; i++)
			{
				this.mList.items.Add(Localization.knownLanguages[i]);
			}
			this.mList.value = Localization.language;
		}
	}

	private static void OnSelectionChange()
	{
		Localization.language = UIPopupList.current.value;
	}
}
