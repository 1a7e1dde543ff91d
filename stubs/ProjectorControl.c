/* Stand-in for ProjectorControl.exe, the program that drives the projectors: it drives none; it
 * shows the arguments it got on its output and appends them, one line a run, to
 * ProjectorControl.log in the current folder. */
#include <stdio.h>

int main(int argc, char **argv)
{
    FILE *f = fopen("ProjectorControl.log", "a");
    printf("ProjectorControl:");
    for (int i = 1; i < argc; i++)
    {
        printf(" %s", argv[i]);
        if (f != NULL)
            fprintf(f, i > 1 ? " %s" : "%s", argv[i]);
    }
    printf("\n");
    if (f != NULL)
    {
        fprintf(f, "\n");
        fclose(f);
    }
    return 0;
}
