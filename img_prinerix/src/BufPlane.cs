using System;

namespace img_prinerix
{
    /// <summary>
    /// プレーンのバッファ: the element type of dcm_lib Box's plane buffer array (Box keeps the
    /// field but no code reads or writes it), so it holds nothing.
    /// </summary>
    [Serializable]
    public class BufPlane
    {
    }
}
