/// <summary>
/// Where a ChoicePanel puts its icon: left stands it to the left of the message.
/// </summary>
public enum ImageAlign {
	left
}
