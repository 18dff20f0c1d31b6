/*
 * Reads typed field values out of a table whose cells are stored as 16-bit indices into a shared
 * list of strings. A caller first calls CheckRow for a row, which rewinds that row's column
 * cursor, then calls Parse overloads in column order. Each Parse reads the cell under the cursor,
 * converts it, writes it to the ref argument and returns the serializer, so calls can be chained.
 * Every private Set advances the cursor, normally in a finally block, so a column is consumed even
 * when the cell is empty, out of range or fails to convert, which keeps later fields aligned.
 * Empty cells yield a per-type fallback value, and errors are logged with the file name and the
 * row id taken from the row's first column.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// Cursors are kept per row, so different rows can be parsed independently, but the fields of
    /// one row must be read in column order.
    /// </summary>
    public class TableSerializer : ITableSerializer
    {
        /// <summary>
        /// Used only to name the table in log messages.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// The row count at construction fixes the size of _currentColumns, so rows added to this
        /// list afterwards have no cursor slot.
        /// </summary>
        private readonly List<List<UInt16>> _fieldStrings; // 每个Row的每个Column保存string缓存的UInt16索引
        /// <summary>
        /// Reached through the UInt16 values in _fieldStrings, so at most 65536 distinct strings
        /// are addressable.
        /// </summary>
        private readonly List<string> _stringCashe;  // string 缓存, 使用UInt16索引
        /// <summary>
        /// Reset to 0 by CheckRow and incremented once for each field that is read or skipped.
        /// </summary>
        private int[] _currentColumns; // 当前Row解析到第几个string

        /// <summary>
        /// Zero when no table was given, which makes the constructor allocate an empty cursor
        /// array.
        /// </summary>
        public int RowCount
        {
            get
            {
                if (_fieldStrings == null)
                {
                    return 0;
                }
                else
                {
                    return _fieldStrings.Count;
                }
            }
        }

        /// <summary>
        /// The width of row 0 is taken as the expected width of every row; CheckRow rejects rows
        /// that differ and PreSetCheckEmpty refuses cursors past this width.
        /// </summary>
        private int ColumnCount
        {
            get
            {
                if (_fieldStrings == null || _fieldStrings.Count <= 0 || _fieldStrings[0] == null)
                {
                    return 0;
                }
                else
                {
                    return _fieldStrings[0].Count;
                }
            }
        }


        /// <summary>
        /// The lists are stored as references, not copied. The cursor array must be sized after
        /// _fieldStrings is assigned, because RowCount reads that field.
        /// </summary>
        public TableSerializer(string fileName, List<List<UInt16>> tableContent, List<string> stringCashe)
        {
            _fileName = fileName;
            _fieldStrings = tableContent;
            _currentColumns = new int[RowCount];
            _stringCashe = stringCashe;
        }

        /// <summary>
        /// Every Parse overload forwards to the matching private Set and returns this, so a row can
        /// be read as a chain such as s.Parse(i, ref id).Parse(i, ref name), each call taking the
        /// next column.
        /// </summary>
        public ITableSerializer Parse(int lineIndex, ref int value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref UInt32 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref bool value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Int64 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref UInt64 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref float value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref string value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref string[] value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref int[] value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref float[] value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector2 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector3 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Vector4 value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        public ITableSerializer Parse(int lineIndex, ref Color value)
        {
            Set(lineIndex, ref value);
            return this;
        }

        /// <summary>
        /// For enum fields, defualtEnumValue is the result when the cell is empty or T is not an
        /// enum type; the column is consumed either way.
        /// </summary>
        public ITableSerializer Parse<T>(int lineIndex, ref T value, T defualtEnumValue)
        {
            Set(lineIndex, ref value, defualtEnumValue);
            return this;
        }

        public ITableSerializer Parse<T>(int lineIndex, ref T[] value, T defualtEnumValue)
        {
            Set(lineIndex, ref value, defualtEnumValue);
            return this;
        }

        /// <summary>
        /// Consumes the current column without reading it, for cells the caller does not store.
        /// </summary>
        public void SkipField(int lineIndex)
        {
            EndParseColumn(lineIndex);
        }

        /// <summary>
        /// Must be called before the first Parse on a row, because it rewinds that row's cursor to
        /// column 0. An index outside the table returns false without touching any cursor.
        /// </summary>
        public bool CheckRow(int lineIndex)
        {
            if (lineIndex < 0 || lineIndex >= _fieldStrings.Count)
            {
                LogManager.LogError("table[", _fileName, "] _fieldStrings[", lineIndex, "], max row count[", _fieldStrings.Count,"]");
                return false;
            }

            // Rewinding here also lets the same row be parsed again from its first column.
            _currentColumns[lineIndex] = 0;

            // On a width mismatch the cursor is moved to column 1 before returning false, so any
            // Parse that follows on this row starts reading at column 1.
            if (_fieldStrings[lineIndex].Count != ColumnCount)
            {
                LogManager.LogError("table[", _fileName, "] row[", lineIndex, "], column count[", _fieldStrings[lineIndex].Count, "], max column count[", ColumnCount, "]");
                EndParseColumn(lineIndex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the cursor lies within both ColumnCount and this row's own width
        /// and the cached string is non-empty. subString is written only when the cursor is in
        /// range, so on the out-of-range path it keeps whatever the caller passed in.
        /// </summary>
        private bool PreSetCheckEmpty(int lineIndex, ref string subString)
        {
            if (_currentColumns[lineIndex] < 0 || _currentColumns[lineIndex] >= ColumnCount 
                || _currentColumns[lineIndex] >= _fieldStrings[lineIndex].Count)
            {
                // Logged only for an out-of-range cursor, for example reading a fourth field from
                // a three-column table; an empty cell returns false without any log.
                LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), "] line[", lineIndex, "], column[", _currentColumns[lineIndex], "], max column count[", ColumnCount, "]");
                return false;
            }

            // Two lookups: the row's UInt16 at the cursor, then that index into the string cache.
            subString = _stringCashe[_fieldStrings[lineIndex][_currentColumns[lineIndex]]];

            if (String.IsNullOrEmpty(subString))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Empty or missing cells give -1. If conversion throws, the exception is logged, value
        /// keeps what it held before the call, and the finally still advances the cursor.
        /// </summary>
        private void Set(int lineIndex, ref int value)
        {
            try
            {
                string subString = String.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = -1;
                    return;
                }
                value = StringUtils.ToInt(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }
        
        /// <summary>
        /// Empty cells give UInt32.MaxValue rather than 0.
        /// </summary>
        private void Set(int lineIndex, ref UInt32 value)
        {
            try 
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = UInt32.MaxValue;
                    return;
                }
                value = StringUtils.ToUInt(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Unlike the numeric readers, an empty cell is logged as an error here before the value
        /// falls back to false.
        /// </summary>
        private void Set(int lineIndex, ref bool value)
        {
            try 
            {
                string subString = string.Empty;
                
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] string:", subString);
                    value = false;
                    return;
                }
                
                value = StringUtils.ToBool(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Empty cells give 0.
        /// </summary>
        private void Set(int lineIndex, ref Int64 value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = 0;
                    return;
                }
                value = StringUtils.ToLong(subString);

            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Empty cells give 0, the same as the signed 64-bit reader.
        /// </summary>
        private void Set(int lineIndex, ref UInt64 value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = 0;
                    return;
                }
                value = StringUtils.ToULong(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Empty cells give 0f.
        /// </summary>
        private void Set(int lineIndex, ref float value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = 0f;
                    return;
                }
                value = StringUtils.ToFloat(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        private void Set(int lineIndex, ref double value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = 0f;
                    return;
                }
                value = StringUtils.ToFloat(subString);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// value itself is passed to PreSetCheckEmpty, which stores the cached string into it
        /// directly, so on success there is nothing left to assign.
        /// </summary>
        private void Set(int lineIndex, ref string value)
        {
            try
            {
                if (!PreSetCheckEmpty(lineIndex, ref value))
                {
                    // Covers both an empty cell and an out-of-range cursor; in the second case
                    // value still held the caller's old string until this line.
                    value = string.Empty;
                    return;
                }
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// An empty cell gives a zero-length array. Split keeps empty pieces, so "a||b" becomes
        /// three elements with an empty middle one.
        /// </summary>
        private void Set(int lineIndex, ref string[] value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = new string[0];
                    return;
                }

                value = subString.Split("|".ToCharArray());
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Elements are separated by '|' as in the other array readers; an empty cell gives a
        /// zero-length array.
        /// </summary>
        private void Set(int lineIndex, ref int[] value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = new int[0];
                    return;
                }

                value = StringUtils.ToIntArray(subString, "|");
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// The array length equals the number of '|'-separated pieces; for example "1.5||2" gives
        /// three slots, logs the empty middle piece, and still passes it to ToFloat.
        /// </summary>
        private void Set(int lineIndex, ref float[] value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = new float[0];
                    return;
                }

                string[] parts = subString.Split("|".ToCharArray());
                value = new float[parts.Length];
                for (int j = 0; j < parts.Length; j++)
                {
                    if (String.IsNullOrEmpty(parts[j]))
                    {
                        LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), " has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "]");
                    }

                    value[j] = StringUtils.ToFloat(parts[j]);
                }
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Needs exactly two '|'-separated numbers, so "0.5|2" gives (0.5, 2); any other piece
        /// count is logged and gives Vector2.zero.
        /// </summary>
        private void Set(int lineIndex, ref Vector2 value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = Vector2.zero;
                    return;
                }

                string[] parts = subString.Split("|".ToCharArray());
                if (2 != parts.Length)
                {
                    LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), " is not a Vector2 in _fieldStrings[",
                        lineIndex, "][", _currentColumns[lineIndex] + "]");
                    value = Vector2.zero;
                    return;
                }

                value = new Vector2(StringUtils.ToFloat(parts[0]), StringUtils.ToFloat(parts[1]));
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// As for Vector2 but with three pieces; "1|2" here is logged and gives Vector3.zero.
        /// </summary>
        private void Set(int lineIndex, ref Vector3 value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = Vector3.zero;
                    return;
                }

                string[] parts = subString.Split("|".ToCharArray());
                if (3 != parts.Length)
                {
                    LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), " is not a Vector3 in _fieldStrings[",
                        lineIndex, "][", _currentColumns[lineIndex] + "]");
                    value = Vector3.zero;
                    return;
                }

                value = new Vector3(StringUtils.ToFloat(parts[0]), StringUtils.ToFloat(parts[1]), StringUtils.ToFloat(parts[2]));
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Four pieces are required; an empty or malformed cell gives Vector4.zero.
        /// </summary>
        private void Set(int lineIndex, ref Vector4 value)
        {
            try
            {
                string subString = string.Empty;
                if (!PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = Vector4.zero;
                    return;
                }

                string[] parts = subString.Split("|".ToCharArray());
                if (4 != parts.Length)
                {
                    LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), " is not a Vector4 in _fieldStrings[",
                        lineIndex, "][", _currentColumns[lineIndex] + "]");
                    value = Vector4.zero;
                    return;
                }

                value = new Vector4(StringUtils.ToFloat(parts[0]), StringUtils.ToFloat(parts[1]), StringUtils.ToFloat(parts[2]), StringUtils.ToFloat(parts[3]));
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// Reads the cell as a Vector3 of 0–255 channel values and scales it by 1/255, so
        /// "255|128|0" gives r=1, g≈0.502, b=0, and an empty cell gives black. Alpha keeps the
        /// caller's value. There is no finally here because the inner Vector3 Set already advances
        /// the cursor once, and a second advance would skip a column.
        /// </summary>
        private void Set(int lineIndex, ref Color value)
        {
            try
            {
                // The inner Set overwrites this on every path except when a conversion inside it
                // throws, in which case tmp stays one and the color becomes white.
                Vector3 tmp = Vector3.one;
                this.Set(lineIndex, ref tmp);
                tmp *= (1 / 255.0f);

                value.r = tmp.x;
                value.g = tmp.y;
                value.b = tmp.z;
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
        }

        /// <summary>
        /// value is set to the default first, so a non-enum T, an empty cell or an exception all
        /// leave the default. The conversion itself is delegated to StringUtils.ToEnum with the
        /// same default.
        /// </summary>
        private void Set<T>(int lineIndex, ref T value, T defualtEnumValue)
        {
            try 
            {
                value = defualtEnumValue;
                if (!typeof(T).IsEnum)
                {
                    return;
                }
                string subString = string.Empty;
                if (!this.PreSetCheckEmpty(lineIndex, ref subString))
                {
                    return;
                }
                value = StringUtils.ToEnum<T>(subString, defualtEnumValue);
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// An empty cell gives a zero-length array; for a non-enum T, a non-empty cell leaves value
        /// as the caller passed it. Each element starts at the default, and empty pieces are logged
        /// and kept at the default, so "A||B" gives [A, default, B].
        /// </summary>
        private void Set<T>(int lineIndex, ref T[] value, T defualtEnumValue)
        {
            try
            {
                string subString = string.Empty;
                if (!this.PreSetCheckEmpty(lineIndex, ref subString))
                {
                    value = new T[0];
                    return;
                }

                if (!typeof(T).IsEnum)
                {
                    return;
                }
                string[] parts = subString.Split("|".ToCharArray());
                value = new T[parts.Length];
                for (int j = 0; j < parts.Length; j++)
                {
                    value[j] = defualtEnumValue;

                    if (String.IsNullOrEmpty(parts[j]))
                    {
                        LogManager.LogError("table[", _fileName, "] id[", GetRowId(lineIndex), " has invalid value in _fieldStrings[",
                            lineIndex, "][", _currentColumns[lineIndex], "]");
                    }
                    else
                    {
                        value[j] = StringUtils.ToEnum<T>(parts[j], defualtEnumValue);
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.LogException("table[", _fileName, "] id[", GetRowId(lineIndex), "] has invalid value in _fieldStrings[", lineIndex, "][", _currentColumns[lineIndex], "] because of ", e);
            }
            finally
            {
                EndParseColumn(lineIndex);
            }
        }

        /// <summary>
        /// The only place a cursor moves forward; each Set and SkipField reaches it once per field,
        /// and Color reaches it through its inner Vector3 read.
        /// </summary>
        private void EndParseColumn(int lineIndex)
        {
            _currentColumns[lineIndex] += 1;
        }

        /// <summary>
        /// Takes the row's first column as its numeric id, which is used only in log messages, and
        /// returns -1 for an index outside the table. It always reads column 0, whatever the cursor
        /// position.
        /// </summary>
        private int GetRowId(int lineIndex)
        {
            if (_fieldStrings == null || lineIndex < 0 || lineIndex >= RowCount)
            {
                return -1;
            }

            return StringUtils.ToInt(_stringCashe[_fieldStrings[lineIndex][0]]);
        }
    }
}
