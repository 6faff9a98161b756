/* Stand-in for twain_32.dll whose DSM_Entry the program imports by ordinal (EntryPoint = "#1").
   Build: gcc -shared -fPIC -O2 -Wall -o libtwain_32.so twain_32.c
   The alias below also exports the symbol literally named "#1". */
#include <stdint.h>
#include <stdio.h>
#define TWRC_FAILURE 1
uint16_t DSM_Entry(void *origin, void *dest, uint32_t dg, uint16_t dat, uint16_t msg, void *data)
{
    fprintf(stderr, "[twain stub] DSM_Entry(dg=%u dat=0x%x msg=0x%x dest=%p data=%p)\n",
            dg, dat, msg, dest, data);
    (void)origin;
    return TWRC_FAILURE;  /* "no data source manager" */
}
/* export the same function under the name "#1" (what Mono dlsym()s for EntryPoint="#1") */
__asm__(".globl \"#1\"\n\t.set \"#1\", DSM_Entry");
