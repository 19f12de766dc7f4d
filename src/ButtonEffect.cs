/// <summary>
/// The pulse that script_5 and script_6 add beside Drag; the same pulse as ScaleBtnEffect.
/// </summary>
public class ButtonEffect : ScaleBtnEffect
{
}
