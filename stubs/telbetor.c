/* Stand-in for the Telbetor native promotion plugin, an ad service that is not rebuilt here. It
   serves no ads: it keeps whether a promotion and a square are loaded and prints one line per
   action. The build makes it lib__Internal.so, which .NET loads for DllImport("__Internal"). */
#include <stdio.h>

static int promotion;
static int square;

static void say(const char *line)
{
    printf("Telbetor: %s\n", line);
    fflush(stdout);
}

void Telbetor_FetchPromotion(void)
{
    promotion = 1;
    say("promotion fetched");
}

void Telbetor_FetchSquare(void)
{
    square = 1;
    say("square fetched");
}

int Telbetor_IsPromotionAvailable(void)
{
    return promotion;
}

int Telbetor_IsSquareAvailable(void)
{
    return square;
}

void Telbetor_ShowPromotion(void)
{
    say(promotion ? "promotion shown" : "no promotion loaded");
    promotion = 0;
}

void Telbetor_ShowSquare(float x, float y)
{
    if (!square)
    {
        say("no square loaded");
        return;
    }
    square = 0;
    printf("Telbetor: square shown at %g, %g\n", x, y);
    fflush(stdout);
}

void Telbetor_HidePromotion(void)
{
    say("promotion hidden");
}

void Telbetor_HideSquare(void)
{
    say("square hidden");
}
