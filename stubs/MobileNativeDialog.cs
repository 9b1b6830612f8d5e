// Stand-in for the native dialog plugin: it prints the dialog, and the host's user answers it.
using System;
using UnityEngine;

public enum MNDialogResult
{
	YES,
	NO
}

public class MobileNativeDialog
{
	/// <summary>
	/// The dialog that waits for an answer, if any.
	/// </summary>
	public static MobileNativeDialog open;
	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog (string title, string message)
	{
		Debug.Log ("dialog: " + title + ": " + message + " (yes/no)");
		open = this;
	}

	public void Answer (MNDialogResult result)
	{
		open = null;
		if (OnComplete != null)
			OnComplete (result);
	}
}
