namespace CommonLibrary {
    /// <summary>
    /// Edge length, in pixels, of the square tiles that map images are cut into.
    /// </summary>
    public enum ImageTileSize {
        TILE_SIZE_256 = 256
    }
}
