using UnityEngine;

/// <summary>
/// The paging dots under a paged menu list: one a page in a row centred under the window, the
/// current page's dot lit; a click on a dot calls back with the page's index.
/// </summary>
public static class GuiMenuHelper
{
    private const int PagingTop = 590;
    private const int PagingStep = 30;
    private const int PagingCenter = 477;

    public static void DrawPagingItem(Delegates.DelegateWithManyParameters onPageClick, int index, int pagesCount, int currentPageIndex, int leftNotScaleFrom, int topNotScaleFrom)
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures[index == currentPageIndex ? "GUI/Textures/Menu3/MenuPromoPagingYes" : "GUI/Textures/Menu3/MenuPromoPagingNo"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, GetPagingLeft(pagesCount) + index * PagingStep, PagingTop, texture.width, texture.height, leftNotScaleFrom, topNotScaleFrom);
        GUI.DrawTexture(rect, texture);
        ButtonHelper.Button(RectHelper.CreateScaledRect(ScaleType.ScalePosition, GetPagingLeft(pagesCount) + index * PagingStep, PagingTop, PagingStep, PagingStep, leftNotScaleFrom, topNotScaleFrom), onPageClick, new object[] { index });
    }

    /// <summary>
    /// Whether the pointer is held down on the row of dots.
    /// </summary>
    public static bool IsPagingClicked(int pagesCount, int leftNotScaleFrom, int topNotScaleFrom)
    {
        Rect row = RectHelper.CreateScaledRect(ScaleType.ScalePosition, GetPagingLeft(pagesCount), PagingTop, pagesCount * PagingStep, PagingStep, leftNotScaleFrom, topNotScaleFrom);
        Vector2 pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        return Input.GetMouseButton(0) && row.Contains(pointer);
    }

    private static int GetPagingLeft(int pagesCount)
    {
        return PagingCenter - pagesCount * PagingStep / 2;
    }
}
