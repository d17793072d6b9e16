/*
 * Compresses and decompresses byte arrays and DataContract-serialized lists with raw Deflate,
 * working only in memory. The decompress methods copy the input into a MemoryStream, inflate it
 * through a DeflateStream and drain it with ReadAllBytesFromStream. DecompressList then passes the
 * inflated bytes to a DataContractSerializer. The compress methods write through a DeflateStream
 * that leaves its MemoryStream open, and copy the buffer out only after closing the deflater. A
 * list must be decompressed with the same element type and known types used to compress it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;

namespace GALBERIX.DorroDex.Entities.Directories.Framework.Compress
{
    public class CompressHelper
    {
        /// <summary>
        /// Size of each read from the stream; it does not cap the total length.
        /// </summary>
        const int CHUNK_LENGTH = 512;

        //Функция для считывания байтов из потока.
        //Т.к. Read читает меньше байтов, когда больше - 
        //приходится итерировать
        private static byte[] ReadAllBytesFromStream(Stream stream)
        {
            byte[] buf = new byte[CHUNK_LENGTH];
            List<byte[]> bufs = new List<byte[]>();
            int totallength = 0;
            while (true)
            {
                // Read may return fewer bytes than requested, and only 0 marks the end. For
                // example, 1300 bytes might arrive as 512, 512, 276 and then 0, leaving
                // totallength at 1300.
                int n = stream.Read(buf, 0, CHUNK_LENGTH);
                if (n == 0)
                    break;
                // The chunk is copied because buf is overwritten on the next read.
                byte[] tmp1 = new byte[n];
                Array.Copy(buf, 0, tmp1, 0, n);
                bufs.Add(tmp1);
                totallength += n;
            }
            // Second pass joins the chunks in read order into one array of the exact total size.
            byte[] array = new byte[totallength];
            int offset = 0;
            for (int i = 0; i < bufs.Count; i++)
            {
                bufs[i].CopyTo(array, offset);
                offset += bufs[i].Length;
            }
            return array;
        }

        public static List<TType> DecompressList<TType>(Byte[] buffer, Type[] knownTypes)
        {
            //Распаковываем данные (сначала пишем в MemoryStream 
            //т.к. их достаточно мало чтобы убрать дисковый ввод-вывод)
            MemoryStream ms = new MemoryStream();
            ms.Write(buffer, 0, buffer.Length);
            ms.Position = 0;
            // Passing true keeps ms open when the deflate stream closes, so ms is closed
            // separately afterwards.
            DeflateStream stream = new DeflateStream(ms, 
                                    CompressionMode.Decompress, 
                                    true);

            //Считываем байты из потока.
            byte[] buf = ReadAllBytesFromStream(stream);
            stream.Close();
            ms.Close();

            //Десериализуем и возвращаем полученный список
            DataContractSerializer dcs = new DataContractSerializer(typeof (List<TType>), knownTypes);
            MemoryStream mds = new MemoryStream();
            mds.Write(buf, 0, buf.Length);
            mds.Position = 0;
            List<TType> RVal = (List<TType>) dcs.ReadObject(mds);
            mds.Close();
            return RVal;
        }

        public static byte[] Decompress(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.Write(data, 0, data.Length);
            ms.Position = 0;

            DeflateStream stream = new DeflateStream(ms, CompressionMode.Decompress, true);
            byte[] buf = ReadAllBytesFromStream(stream);
            stream.Close();
            ms.Close();

            return buf;
        }

        public static byte[] CompressList<TType>(List<TType> list, Type[] knownTypes)
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so that ms is still readable after the deflate stream is closed.
            DeflateStream stream = new DeflateStream(ms, CompressionMode.Compress, true);

            //Сериализуем данные в поток (сжимаемый)
            DataContractSerializer dcs = new DataContractSerializer(typeof (List<TType>), knownTypes);
            dcs.WriteObject(stream, list);
            // Closing the deflate stream flushes the final compressed block. ms.Length is read
            // only after this, so the copy below is complete.
            stream.Close();

            byte[] record = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(record, 0, (int)ms.Length);
            ms.Close();
            return record;
        }

        public static byte[] Compress(byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            DeflateStream stream = new DeflateStream(ms, CompressionMode.Compress, true);
            stream.Write(data, 0, data.Length);
            stream.Close();

            byte[] RVal = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(RVal, 0, (int)ms.Length);
            ms.Close();
            return RVal;
        }
    }

}
