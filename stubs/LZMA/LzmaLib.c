/*
 * Stand-in for the product's native LZMA.dll (the LZMA SDK's LzmaLib), which no registry serves:
 * the two exports 125's and 025's NewSoftSpaceBasicAccessor call through [DllImport("LZMA.dll")]
 * to pack and unpack the files they keep in a sending card's software space (the screen info).
 * Built on the system's liblzma (xz-utils): raw LZMA1 data, with the 5 property bytes handed
 * back separately as LzmaLib does. The lengths are 32-bit, as those callers declare them.
 * Returns 0 (SZ_OK) on success; 1 (SZ_ERROR_DATA) when the data does not decode,
 * 7 (SZ_ERROR_OUTPUT_EOF) when the output does not fit, 5 (SZ_ERROR_PARAM) for bad arguments,
 * 6 (SZ_ERROR_INPUT_EOF) when the input ends before the output is full and no end mark was seen.
 */
#include <lzma.h>
#include <stddef.h>
#include <string.h>
#include <stdlib.h>

#define SZ_OK 0
#define SZ_ERROR_DATA 1
#define SZ_ERROR_PARAM 5
#define SZ_ERROR_INPUT_EOF 6
#define SZ_ERROR_OUTPUT_EOF 7
#define LZMA_PROPS_SIZE 5

int LzmaCompress(unsigned char *dest, int *destLen, const unsigned char *src, int srcLen,
                 unsigned char *outProps, int *outPropsSize, int level, unsigned int dictSize,
                 int lc, int lp, int pb, int fb, int numThreads)
{
    lzma_options_lzma opt;
    lzma_filter filters[2];
    size_t outPos = 0;
    (void)numThreads;
    if (dest == NULL || destLen == NULL || src == NULL || outProps == NULL || outPropsSize == NULL
        || *outPropsSize < LZMA_PROPS_SIZE || srcLen < 0)
    {
        return SZ_ERROR_PARAM;
    }
    if (lzma_lzma_preset(&opt, (uint32_t)(level < 0 ? 5 : (level > 9 ? 9 : level))))
    {
        return SZ_ERROR_PARAM;
    }
    if (dictSize != 0) opt.dict_size = dictSize;
    if (lc >= 0) opt.lc = (uint32_t)lc;
    if (lp >= 0) opt.lp = (uint32_t)lp;
    if (pb >= 0) opt.pb = (uint32_t)pb;
    if (fb >= 5) opt.nice_len = (uint32_t)fb;
    filters[0].id = LZMA_FILTER_LZMA1;
    filters[0].options = &opt;
    filters[1].id = LZMA_VLI_UNKNOWN;
    filters[1].options = NULL;

    outProps[0] = (unsigned char)((opt.pb * 5 + opt.lp) * 9 + opt.lc);
    outProps[1] = (unsigned char)(opt.dict_size);
    outProps[2] = (unsigned char)(opt.dict_size >> 8);
    outProps[3] = (unsigned char)(opt.dict_size >> 16);
    outProps[4] = (unsigned char)(opt.dict_size >> 24);
    *outPropsSize = LZMA_PROPS_SIZE;

    switch (lzma_raw_buffer_encode(filters, NULL, src, (size_t)srcLen, dest, &outPos, (size_t)*destLen))
    {
        case LZMA_OK:
            *destLen = (int)outPos;
            return SZ_OK;
        case LZMA_BUF_ERROR:
            return SZ_ERROR_OUTPUT_EOF;
        default:
            return SZ_ERROR_PARAM;
    }
}

int LzmaUncompress(unsigned char *dest, int *destLen, const unsigned char *src, int *srcLen,
                   const unsigned char *props, int propsSize)
{
    lzma_filter filters[2];
    lzma_stream strm = LZMA_STREAM_INIT;
    lzma_ret ret;
    if (dest == NULL || destLen == NULL || src == NULL || srcLen == NULL || props == NULL || propsSize < LZMA_PROPS_SIZE)
    {
        return SZ_ERROR_PARAM;
    }
    filters[0].id = LZMA_FILTER_LZMA1;
    filters[0].options = NULL;
    filters[1].id = LZMA_VLI_UNKNOWN;
    filters[1].options = NULL;
    if (lzma_properties_decode(&filters[0], NULL, props, LZMA_PROPS_SIZE) != LZMA_OK)
    {
        return SZ_ERROR_DATA;
    }
    ret = lzma_raw_decoder(&strm, filters);
    if (ret == LZMA_OK)
    {
        strm.next_in = src;
        strm.avail_in = (size_t)*srcLen;
        strm.next_out = dest;
        strm.avail_out = (size_t)*destLen;
        /* Data with an end mark ends the stream; data without one ends when the output is full. */
        ret = lzma_code(&strm, LZMA_RUN);
    }
    lzma_end(&strm);
    /* lzma_properties_decode allocated the options. */
    free(filters[0].options);
    if (ret != LZMA_OK && ret != LZMA_STREAM_END)
    {
        return SZ_ERROR_DATA;
    }
    *destLen = (int)strm.total_out;
    *srcLen = (int)strm.total_in;
    return ret == LZMA_OK && strm.avail_out != 0 ? SZ_ERROR_INPUT_EOF : SZ_OK;
}
