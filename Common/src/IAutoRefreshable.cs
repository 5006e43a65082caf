namespace Common
{
    /// <summary>A list that reloads itself every RefreshInterval.</summary>
    public interface IAutoRefreshable
    {
        int RefreshInterval { set; }
        void RefreshList();
    }
}
