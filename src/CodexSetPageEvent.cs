/*
 * Event holding a codex panel, a category and a page number; unlike GameEvent's default, it is not
 * stored.
 */
using UnityEngine;

public class CodexSetPageEvent : GameEvent
{
	public CodexMainPanel codexPanel;
    public CodexCategoryEnum category;
    public int pageNum;
	
	public CodexSetPageEvent(CodexMainPanel _codexPanel, CodexCategoryEnum _category, int _pageNum)
    {
		codexPanel = _codexPanel;
        category = _category;
		pageNum = _pageNum;
		
		// not stored for replaying on next level
		storeEvent = false;
	}
}
