/* Stand-in for the movie player ScalablePlayer: it shows no film; it opens its "window" by
 * writing its process id into ScalablePlayer.window in the current folder (the USER32 stand-in
 * finds it there and records what is sent to it in ScalablePlayer.messages), then waits until it
 * is killed, or ends by itself after ten minutes. */
#include <stdio.h>
#include <unistd.h>

int main(void)
{
    FILE *f = fopen("ScalablePlayer.window", "w");
    if (f == NULL)
        return 1;
    fprintf(f, "%d\n", (int)getpid());
    fclose(f);
    printf("ScalablePlayer: window %d open\n", (int)getpid());
    fflush(stdout);
    sleep(600);
    return 0;
}
