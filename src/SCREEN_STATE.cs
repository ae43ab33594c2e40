/// <summary>A screen's life: open, closing through its outro, closed.</summary>
public enum SCREEN_STATE
{
	open,
	closing,
	closed
}
