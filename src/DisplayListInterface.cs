/// <summary>
/// Declares operations to reset, increase and decrease a list's pager.
/// </summary>
public interface DisplayListInterface {
    void ResetPager();

    void AddPager();

    void MinusPager();
}
