using UnityEngine;

/// <summary>
/// One tab of a bar (the tabs under one parent). A click or setSelectTab selects it: m_go_select and
/// its content window are shown and the window's OnShow runs; the tab selected before is hidden the
/// same way with OnHide.
/// </summary>
public class ToggleTab : MonoBehaviour
{
	public GameObject m_go_select;

	private GameObject activateWin;
	private bool isSelect;

	void Awake()
	{
		m_go_select.SetActive(false);
	}

	void OnClick()
	{
		setSelectTab();
	}

	public void setActivateWin(GameObject win)
	{
		activateWin = win;
		activateWin.SetActive(isSelect);
	}

	public void setSelectTab()
	{
		for (int i = 0; i < transform.parent.childCount; i++)
		{
			ToggleTab tab = transform.parent.GetChild(i).GetComponent<ToggleTab>();
			if (tab != null && tab != this)
			{
				tab.setState(false);
			}
		}
		setState(true);
	}

	private void setState(bool select)
	{
		if (isSelect == select)
		{
			return;
		}
		isSelect = select;
		m_go_select.SetActive(select);
		if (activateWin != null)
		{
			activateWin.SetActive(select);
			GWindow win = activateWin.GetComponent<GWindow>();
			if (select)
			{
				win.OnShow();
			}
			else
			{
				win.OnHide();
			}
		}
	}
}
