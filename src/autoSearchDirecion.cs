namespace BELRINIX {
    /// <summary>
    /// The direction the aim search starts in for a DirectionalBox search.
    /// </summary>
    public enum autoSearchDirecion {
        Up,
        Down,
        Left,
        Right
    }
}
