/*
 * Carries everything an advisor hand panel needs: highlight boxes, hand positions, a message and
 * its position, a close event type, events to fire on close, and a quest type. storeEvent is
 * false.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIShowAdvisorHandPanelEvent : GameEvent {

	public List<Vector4> highlightBoxes;
	public List<Vector3> handPositions;

	public string message;
	public Vector3 messagePos;

	public TypeWrapper closeEventType;
	public List<GameEvent> onCloseFireEventList;

	public TypeWrapper questType;

	/// <summary>
	/// Neither constructor sets this field, so it stays null unless assigned after construction.
	/// </summary>
	public List<GameEvent> onShowFireEventList;

	/// <summary>
	/// Wraps the single close event in a new one-element list. A null argument therefore yields a
	/// list holding null, not an empty list.
	/// </summary>
	public UIShowAdvisorHandPanelEvent(List<Vector4> _highlightBoxes, List<Vector3> _handPositions, 
		string _message, Vector3 _messagePos, TypeWrapper _closeEventType, GameEvent _onCloseFireEvent,
		TypeWrapper _questType
	) {
		this.highlightBoxes = _highlightBoxes;
		this.handPositions = _handPositions;
		this.message = _message;
		this.messagePos = _messagePos;
		this.closeEventType = _closeEventType;
		this.onCloseFireEventList = new List<GameEvent>();
		this.onCloseFireEventList.Add(_onCloseFireEvent);
		this.questType = _questType;
		this.storeEvent = false;
	}

	public UIShowAdvisorHandPanelEvent(List<Vector4> _highlightBoxes, List<Vector3> _handPositions, 
		string _message, Vector3 _messagePos, TypeWrapper _closeEventType, List<GameEvent> _onCloseFireEvents,
		TypeWrapper _questType
	) {
		this.highlightBoxes = _highlightBoxes;
		this.handPositions = _handPositions;
		this.message = _message;
		this.messagePos = _messagePos;
		this.closeEventType = _closeEventType;
		// Keeps the caller's list itself, so later changes the caller makes to that list show up
		// here.
		this.onCloseFireEventList = _onCloseFireEvents;
		this.questType = _questType;
		this.storeEvent = false;
	}
}
