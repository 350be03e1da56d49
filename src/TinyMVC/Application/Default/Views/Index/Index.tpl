<!DOCTYPE html>
<html>
<head><title>Home</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>Home</h1>
<p>Welcome to our training site.</p>
</body>
</html>
