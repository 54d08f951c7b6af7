/* 设备库替身：示波器设备的原生库在这里不可用。OSCI_ReadChannel 从环境变量 OSCI_SIGNAL 指定的
 * 文本文件读取采样：每行一个采样，依次为通道 A 和（可选）通道 B 的原始计数。
 * 文件从第一行起循环填满 1010 个值；有该通道采样时 Disp 的 4-7 位置为 0xB，否则清零。
 * 每次采集都重新读取文件，其余字段保持程序设置的值。 */
#include <stdio.h>
#include <stdlib.h>

typedef struct
{
    unsigned char Disp;
    unsigned char HasShifted;
    short OSCI_iGain;
    float OSCI_fOffset;
    short OSCI_Freq;
    float freq;
    float cycle;
    float peek;
    float DC;
    float real;
    double value[1010];
} Channel;

void OSCI_ReadChannel(int iChan, Channel *chan)
{
    double arrSample[1010];
    int iCount = 0;
    char sLine[256];
    const char *sFile = getenv("OSCI_SIGNAL");
    FILE *f = sFile ? fopen(sFile, "r") : NULL;
    while (f && iCount < 1010 && fgets(sLine, sizeof(sLine), f))
    {
        double fA, fB;
        int n = sscanf(sLine, "%lf %lf", &fA, &fB);
        if (n > iChan)
            arrSample[iCount++] = iChan ? fB : fA;
    }
    if (f)
        fclose(f);
    chan->Disp &= 0x0f;
    if (iCount == 0)
        return;
    for (int i = 0; i < 1010; i++)
        chan->value[i] = arrSample[i % iCount];
    chan->Disp |= 0xb0;
}
