namespace GooglePlayGames {
    /// <summary>
    /// A callback for reporting achievement progress.
    /// </summary>
    /// <param name="id">Achievement identifier.</param>
    /// <param name="progress">Progress.</param>
    /// <param name="callback">Callback.</param>
    internal delegate void ReportProgress(string id, double progress,
        System.Action<bool> callback);
}
