namespace SiOXProgrammer.Define
{
    /// <summary>
    /// シミュレーションのリレー条件の判定方法 (条件ごとの初期値)
    /// </summary>
    public enum RelayMethodFlag
    {
        Normal
    }

    /// <summary>
    /// シミュレーションのタイマの刻み (初期値 1秒)
    /// </summary>
    public enum TimerSpanFlag
    {
        Span1S
    }
}
