/*
 * Maps a HelicopterModelType to a newly created catalog object for that model, one
 * HelicopterModelTypeDataBase subclass per case. Every call allocates a fresh instance, so
 * HelicopterInfoHelper and the HelicopterInfo constructor each get their own object, even for the
 * same model within one construction.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;

public static class HelicopterModelTypeDataFactory
{
    public static HelicopterModelTypeDataBase GetHelicopterModelTypeData(HelicopterModelType helicopterModelType)
    {
        // Only the cases listed here are recognized; any other value goes to the default below.
        switch (helicopterModelType)
        {
            case HelicopterModelType.Ka52:
                {
                    return new Ka52Data();
                }
            case HelicopterModelType.Ka58:
                {
                    return new Ka58Data();
                }
            case HelicopterModelType.Mi24:
                {
                    return new Mi24Data();
                }
            case HelicopterModelType.Mi28:
                {
                    return new Mi28Data();
                }
            case HelicopterModelType.Ah64:
                {
                    return new Ah64Data();
                }
            case HelicopterModelType.Uh1:
                {
                    return new Uh1Data();
                }
            case HelicopterModelType.Rah66:
                {
                    return new Rah66Data();
                }
            case HelicopterModelType.As332:
                {
                    return new As332Data();
                }
            case HelicopterModelType.Pah2:
                {
                    return new Pah2Data();
                }
            case HelicopterModelType.Ah1W:
                {
                    return new Ah1WData();
                }
            case HelicopterModelType.Mi8:
                {
                    return new Mi8Data();
                }
            case HelicopterModelType.Md500:
                {
                    return new Md500Data();
                }
            case HelicopterModelType.Ka50:
                {
                    return new Ka50Data();
                }
            case HelicopterModelType.Uh60:
                {
                    return new Uh60Data();
                }
            case HelicopterModelType.At99:
                {
                    return new At99Data();
                }
            case HelicopterModelType.X2:
                {
                    return new X2Data();
                }
            // An unlisted model type, including an integer cast to the enum outside its defined
            // values, yields Md500 data rather than an exception. An unknown model therefore
            // silently takes Md500 stats, prices and texts.
            default:
                {
                    return new Md500Data();
                }
        }
    }
}
