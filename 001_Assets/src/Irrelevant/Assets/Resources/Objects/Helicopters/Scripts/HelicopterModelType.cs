// The helicopter model enum: HelicopterModelType named bare, as the files name it from the
// Assets.Resources.Objects.Helicopters namespaces, is this type.
global using HelicopterModelType = Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
	/// <summary>
	/// Helicopter models; values are stored as ints in saved data and sent in RPCs, so the order stays.
	/// </summary>
	public enum HelicopterModelType
	{
		Ka52,
		Ka58,
		Mi24,
		Mi28,
		Ah64,
		Uh1,
		Rah66,
		As332,
		Pah2,
		Ah1W,
		Mi8,
		Md500,
		Ka50,
		Uh60,
		At99,
		X2,
		Ch14,
		W3A,
		Lynx,
		Csh2,
		Rah66Shambi,
		Ka85
	}
}

namespace Assets.Resources.Objects.HelicopterModelTypes
{
}
