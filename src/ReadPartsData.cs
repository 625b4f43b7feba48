/*
 * Keeps ten screen and message part loaders in a fixed array and loads them in array order through
 * ImageSet. Typed getters cast the array slot whose index is the matching Parts value. The Parts
 * enum order and the array initializer order must therefore stay aligned.
 */
using System.Windows.Forms;

namespace ZenteTra
{
    public class ReadPartsData{
        public bool ImageSet(){
	    for(int i=0;i<_ScreenAndMsgParts.Length;i++){
		// Stops at the first part that fails, so the later parts are never loaded.
		if(!_ScreenAndMsgParts[i].ImageSet()){return false;}
	    }
	    return true;
	}
    /// <summary>
    /// The order must match Parts. For example, Parts.Frame is 3, so slot 3 must hold a FrameImage
    /// or FrameGet throws InvalidCastException.
    /// </summary>
    ScreenAndMsgParts[] _ScreenAndMsgParts={
                       new TemplateFile(),
                       new TemplateBaseImage(),
                       new PartsImage(),
                       new FrameImage(),
                       new AlertImage(),
                       new ArrowImage(),
                       new HomeImage(),
                       new MessageImage(),
                       new MsgKindImage(),
                       new MsgBaseImage()
    };

	public TemplateFile TempGet(){
	    return (TemplateFile)_ScreenAndMsgParts[(int)Parts.Template];
	}
	public TemplateBaseImage TempBaseGet(){
	    return (TemplateBaseImage)_ScreenAndMsgParts[(int)Parts.TempBase];
	}
	public PartsImage PartsGet(){
	    return (PartsImage)_ScreenAndMsgParts[(int)Parts.Parts];
	}
	public FrameImage FrameGet(){
	    return (FrameImage)_ScreenAndMsgParts[(int)Parts.Frame];
	}
	public AlertImage AlertGet(){
	    return (AlertImage)_ScreenAndMsgParts[(int)Parts.Alert];
	}
	public ArrowImage ArrowGet(){
	    return (ArrowImage)_ScreenAndMsgParts[(int)Parts.Arrow];
	}
	public HomeImage HomeGet(){
	    return (HomeImage)_ScreenAndMsgParts[(int)Parts.Home];
	}
	public MessageImage MsgGet(){
	    return (MessageImage)_ScreenAndMsgParts[(int)Parts.Msg];
	}
	public MsgKindImage MsgKindGet(){
	    return (MsgKindImage)_ScreenAndMsgParts[(int)Parts.Msgkind];
	}
	public MsgBaseImage MsgBaseGet(){
	    return (MsgBaseImage)_ScreenAndMsgParts[(int)Parts.MsgBase];
	}

	public ReadPartsData(){
	}
	/// <summary>
	/// Values run from 0 to 9, one per array slot; adding a part needs both an enum value and an
	/// array entry.
	/// </summary>
	public enum Parts{
	    Template,
	    TempBase,
	    Parts,
	    Frame,
	    Alert,
	    Arrow,
	    Home,
	    Msg,
	    Msgkind,
	    MsgBase
	}
    }
}
