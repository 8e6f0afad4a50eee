/* Stands in for ole32.dll's COM initialisation on Linux (CoInitializeEx, CoUninitialize):
 * counts initialisations per thread as COM does, S_OK for the first, S_FALSE after. */
static __thread int com_init_count = 0;

int CoInitializeEx(void *reserved, unsigned int coinit)
{
    (void)reserved; (void)coinit;
    return com_init_count++ == 0 ? 0 : 1;
}

void CoUninitialize(void)
{
    if (com_init_count > 0)
        com_init_count--;
}
