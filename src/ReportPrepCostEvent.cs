/// <summary>
/// Event carrying an integer prep spending amount, with storeEvent false.
/// </summary>
public class ReportPrepCostEvent : GameEvent
{
    public int prepSpending;

    public ReportPrepCostEvent(int _prepSpending)
    {
        this.prepSpending = _prepSpending;

        this.storeEvent = false;
    }
}
