using System;
using System.IO;
using buf_prinerix;

namespace buf_prinerix
{
    /// <summary>
    /// functions: bBuf ( constructor                   )
    ///            bBuf ( constructor                   )
    ///            bBuf ( constructor                   )
    ///            duplicateRef ( )
    ///            duplicateData ( )
    ///
    ///            strError ( property (get accessor)   )
    ///            abyData ( property (get accessor)    )
    ///            lLen ( property (get accessor)       )
    ///
    ///            saveMem ( )
    ///            reload ( )
    ///
    ///            addError ( )
    /// </summary>
    public class bBuf
    {
        /// <summary>
        /// null means no error has been recorded yet. Each error is appended by addError.
        /// </summary>
        private string m_strError;
        private byte[] m_abyData;
        private long m_lLen;

        /// <summary>
        /// default-constructor.
        /// </summary>
        public bBuf()
        {
            // The default object has no data and length 0. m_strError starts as null, so strError
            // returns null until addError is first called.
            m_abyData = null;
            m_lLen = 0;
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// 
        /// <param name="lLenArg">
        /// length <paramref name="lLenArg"/> of the byte array will
        /// be initialized with 0.
        /// </param>
        public bBuf( long lLenArg )
        {
            // The new array is zero-filled. A negative length throws, so m_lLen is never set for
            // it.
            m_abyData = new byte[lLenArg];
            m_lLen = lLenArg;
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// 
        /// <param name="abyArg">
        /// the byte array <paramref name="abyArg"/> 
        /// will be referenced by the property <c>abyData</c>.
        /// <seealso cref="bBuf.abyData"/>.
        /// </param>
        public bBuf( byte[] abyArg )
        {
            m_abyData = abyArg;
            // A null argument throws here when Length is read. Otherwise m_lLen always matches the
            // array passed in, and the array itself is shared with the caller.
            m_lLen = abyArg.Length;
        }

        /// <summary>
        /// returns a wrapper for the current buffer. 
        /// The object returned shares the same data as the
        /// buffer this function is called for. You can use the
        /// return value for reading. Do <b>not</b> use it for
        /// writing (reason: buffer overflows)!
        /// </summary>
        public bBuf duplicateRef()
        {
            bBuf bBufReturn = new bBuf();

            // The array is shared, not copied, so a write through either object is seen by both. A
            // later saveMem or reload on one of them does not change the other's reference.
            bBufReturn.m_abyData = this.m_abyData;
            bBufReturn.m_lLen = this.m_lLen;

            return bBufReturn;
        }

        /// <summary>
        /// Make a deep copy of the current buffer. The returned object
        /// is completely separated from the current buffer. A change
        /// of the return value does not result in changes of the
        /// current buffer and vice versa.
        ///
        /// The return value is a deep copy. Suppose you call this
        /// function like <c>bBuf YourNewName =
        /// YourOldName.duplicateData();</c> and you're currently in the
        /// object <c>YourOldName</c>. Changes in <c>YourOldName</c> do
        /// not affect <c>YourNewName</c>.
        /// </summary>
        public bBuf duplicateData()
        {
            bBuf bBufReturn = new bBuf(this.m_lLen);

            // The copy target was created with exactly m_lLen bytes, so CopyTo fits only while
            // m_abyData.Length equals m_lLen. That holds for every constructor, but m_abyData is
            // null after saveMem and CopyTo then throws.
            this.m_abyData.CopyTo(bBufReturn.m_abyData, 0);

            return bBufReturn;
        }

        /// <summary>
        /// property (get accessor)
        /// 
        /// get any information concerning the calls of the functions
        /// up to now.
        /// </summary>
        public string strError
        {
            get
            {
                return m_strError;
            }
        }

        /// <summary>
        /// property (get accessor)
        /// get the binary data.
        /// </summary>
        public byte[] abyData
        {
            get
            {
                return m_abyData;
            }
        }

        /// <summary>
        /// property (get accessor)
        /// get the length.
        /// </summary>
        public long lLen
        {
            get
            {
                return m_lLen;
            }
        }

        /// <summary>
        /// <c>bBuf</c> holds the complete file in the memory and the source code does not give you the
        /// chance to stream. That means that the complete file is cached. If you're finished with the data
        /// you can only close the <c>FileStream</c> and <c>BinaryReader</c> instances but memory stays
        /// occupied (especially on big files).
        ///
        /// If this is not the desired result you should consider using this function. It sets the reference
        /// of the byte array to <c>NULL</c> and thereby informs the Garbage Collector that the used memory
        /// is free.
        ///
        /// The functions reads the following class members:
        ///
        /// None
        ///
        /// The functions modifies the following class members:
        ///
        /// <c>m_abyData</c> will be set to <c>NULL</c>
        /// <c>m_lLen</c> remains unchanged <b>!</b>
        ///
        /// The functions calls the following functions:
        ///
        /// None
        /// </summary>
        public void saveMem()
        {
            // m_lLen is left as it is on purpose so that reload can compare against it. Until
            // reload succeeds, abyData is null while lLen still reports the old length, and
            // duplicateData will throw on the null array.
            m_abyData = null;
        }

        /// <summary>
        /// <c>bBuf</c> holds the complete file in the memory and the source code does not give you the
        /// chance to stream. That means that the complete file is cached. If you're finished with the data
        /// you can only close the <c>FileStream</c> and <c>BinaryReader</c> instances but memory stays
        /// occupied (esp. on big files).
        ///
        /// If this is not the desired result you can use this function. It sets the reference of the byte 
        /// array to <paramref name="abyArg"/> which you can read from the file on hard disc but deallocate
        /// memory until you need it again.
        ///
        /// The functions reads the following class members:
        ///
        /// <list type="bullet">
        ///     <item>m_lLen
        ///         <description>
        ///         for comparison with the length of the new data.
        ///         </description>
        ///     </item>
        /// </list>
        ///
        /// The functions modifies the following class members:
        ///
        /// <list type="bullet">
        ///     <item>m_abyData to reference the new byte array
        ///         <description>
        ///         <remarks>
        ///         There is no copy! The reference will be copied.
        ///         </remarks>
        ///         </description>
        ///     </item>
        ///     <item>m_strError in case of an error.</item>
        /// </list>
        ///
        /// The functions calls the following functions:
        ///
        /// <list type="bullet">
        ///     <item>addError</item>
        /// </list>
        /// </summary>
        /// 
        /// <param name="abyArg">
        /// Set the reference to the byte array <paramref name="abyArg"/>.
        /// </param>
        /// 
        /// <returns>
        /// <c>true</c> - In case the following error occurs:
        /// 
        /// <list type="number">
        ///     <item>
        ///         The class member m_lLen, which indicates the length of
        ///         the current cached data, is not equal to the length of
        ///         the new cached data.
        ///     </item>
        /// </list>
        ///<br /><br />
        ///If you get an error the class member m_strError was modified
        ///and the old cached data was not changed.
        ///<br /><br />
        ///
        /// Otherwise it returns <c>false</c>. In this case reload() changed
        /// the reference of the buffer to <paramref name="abyArg"/>.
        /// </returns>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="abyArg"/> is <c>NULL</c>.
        /// </exception>
        public bool reload( byte[] abyArg )
        {
            //ErrorCheck
            if( abyArg == null )
            {
                throw new System.ArgumentNullException( "abyArg" );
            }
            // Checked against the length kept in m_lLen, which saveMem leaves unchanged, so after
            // saveMem only an array of the original length is accepted back. A zero-length buffer
            // accepts only an empty array.
            if( abyArg.Length != m_lLen )
            {
                // On a length mismatch the old reference in m_abyData is kept untouched, so data
                // already cached, or null after saveMem, stays as it was.
                addError( bBuf_str.reload_abyArg_Len_Invalid );

                // The return value is inverted: true means the reload failed and false means the
                // new array was taken over.
                return true;
            }


            // Only the reference is stored, so later writes by the caller to abyArg show up in
            // this buffer and the other way round.
            m_abyData = abyArg;

            return false;
        }


        private void addError( string strErrorArg )
        {
            if( strErrorArg == null )
            {
                // A null message would otherwise pass silently, because string concatenation turns
                // null into an empty string.
                throw new System.ArgumentNullException( "strErrorArg" );
            }
            if( m_strError == null )
            {
                m_strError = strErrorArg;
            }
            else
            {
                // Messages are joined with no separator, so consecutive errors run together in
                // strError. Nothing in this class ever clears m_strError.
                m_strError += strErrorArg;
            }
        }
    }
}
