/*
 * Wraps the native oscidev library for channels A and B. The constructor gives each channel its
 * value buffer, and ReadData asks the library for channel 0 and then channel 1, so the windows
 * read samples and set options directly on m_Channel.
 */
using System;
using System.Runtime.InteropServices;

namespace PocketLab
{
    /// <summary>
    /// 与示波器设备通讯
    /// </summary>
    public class Comm
    {
        public Channel[] m_Channel = new Channel[2];      //A、B两个通道

        /// <summary>
        /// 设备库：采集一个通道的数据
        /// </summary>
        /// <param name="iChan">通道编号</param>
        /// <param name="chan">通道数据</param>
        [DllImport("oscidev")]
        private static extern void OSCI_ReadChannel(int iChan, ref Channel chan);

        public Comm()
        {
            for (int i = 0; i < m_Channel.Length; i++)
            {
                m_Channel[i].value = new double[1010];    //传给设备库前须分配1010个元素
            }
        }

        /// <summary>
        /// 采集两个通道的数据
        /// </summary>
        public void ReadData()
        {
            for (int i = 0; i < m_Channel.Length; i++)
            {
                // The element is passed by ref, so the library receives and fills this array
                // element itself.
                OSCI_ReadChannel(i, ref m_Channel[i]);
            }
        }
    }
}
