/// <summary>
/// Declares seven enums with default zero-based values except where set; Check and Gravity share
/// the same four members UP, DOWN, LEFT and RIGHT, and PlayFx and animType share several names such
/// as STAR, RAINBOW and CONVERTSPEC.
/// </summary>
public enum Check
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}

public enum Gravity
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}

public enum PlayFx
{
    MATCHFX,
    SPECIALMATCH,
    SWITCHFX,
    DROPFX,
    BADMOVEFX,
    ARROWFX,
    STAR,
    RAINBOW,
    GAMEOVER,
    ROCKP,
	LOCKP,
	ICEP,
	SHADEDP,
	CONVERTSPEC,
	TREASURECOLLECTED
}

//Power types given
public enum PowerType
{
    NONE,
    POWH,
    POWV,
    POWT,
    POW5,
    POW6
}



public enum TweenDirection
{
    X,
    Y,
    Z
}

public enum animType
{
    GLOBALDESTROY,
    NOMOREMOVES,
    ARROWH,
    ARROWV,
    ARROWVH,
    ARROWTX,
    STAR,
    RAINBOW,
    BOMB,
    ROCKHIT,
	LOCKHIT,
	ICEHIT,
	SHADEHIT,
	CONVERTSPEC,
	TREASURECOLLECTED
}


public enum soundButtonType{
	FX_ON,
	FX_OFF,
	MUSIC_ON,
	MUSIC_OFF
}
