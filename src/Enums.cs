namespace GmlDownloader
{
    /// <summary>
    /// 操作の状態
    /// </summary>
    internal enum OperationState
    {
        SelectMesh,

        MakePolygon,

        SetMarker,

        Downloading,

        DataMaking,

        /// <summary>
        /// Listed last, so its numeric value is not zero and it is not the default of a new field.
        /// </summary>
        None,
    }



    /// <summary>
    /// メッシュの種別
    /// </summary>
    public enum MeshDataType : int
    {
        Base,

        Public
    }


    /// <summary>
    /// メッシュの階層の種類
    /// </summary>
    public enum MeshSizeType
    {
        Mesh5m,
        Mesh10m
    }

    /// <summary>
    /// メッシュの5mの調査の種類
    /// </summary>
    public enum Mesh5mSurveyType
    {
        None,

        Photo,

        Laser

    }

    /// <summary>
    /// プロキシの設定
    /// </summary>
    public enum ProxySettingType
    {
        /// <summary>
        /// Zero value, matching the default ReadFromRegistry uses when nothing is stored.
        /// </summary>
        UseIeSetting,
        Manual
    };

    // HTTP リクエスト (GET／POST) の指定方法を格納
    internal enum RequestType
    {
        // GET 文字列：
        GET,
        // POST 文字列：
        POST
    }

    /// <summary>
    /// Values are powers of two, so they can be combined as flags.
    /// </summary>
    internal enum DVASPECT : int
    {
        DVASPECT_CONTENT = 1,
        DVASPECT_THUMBNAIL = 2,
        DVASPECT_ICON = 4,
        DVASPECT_DOCPRINT = 8
    }



}
