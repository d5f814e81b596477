/// <summary>
/// The callback shapes of the menus and plug-in bindings: a button or an alert calls back with its
/// parameters, or with none.
/// </summary>
public class Delegates
{
    public delegate void DelegateWithManyParameters(object[] parameters);

    public delegate void DelegateWithoutParameters();
}
