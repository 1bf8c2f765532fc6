namespace Backend.Tests;
